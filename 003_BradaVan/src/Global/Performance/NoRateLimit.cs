/*
 * A rate limiter that never waits and hands back a null activity. Callers must tolerate null,
 * which a C# using statement does.
 */
using System.Threading.Tasks;

namespace BradaVan.Global.Performance
{
	public class NoRateLimit : IRateLimit
	{
		private static readonly NoRateLimit instance = new NoRateLimit();
		public static NoRateLimit Instance { get { return instance; } }

		private NoRateLimit()
		{
		}

		public Task<IRateLimitActivity> EnterActivityAsync()
		{
			return Task.FromResult<IRateLimitActivity>(null);
		}

		IRateLimitActivity IRateLimit.EnterActivity()
		{
			return null;
		}
	}
}
