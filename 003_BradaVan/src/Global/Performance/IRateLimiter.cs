/*
 * Declares a rate limit that grants disposable activity slots, entered blocking or awaited, plus a
 * variant that also accepts a temporary hold for a given time span.
 */
using System.Threading.Tasks;

namespace BradaVan.Global.Performance
{
    /// <summary>
    /// One granted slot; disposing ends the activity.
    /// </summary>
    public interface IRateLimitActivity : System.IDisposable
    {
    }

    public interface IRateLimit
    {
        IRateLimitActivity EnterActivity();

        Task<IRateLimitActivity> EnterActivityAsync();
    }

    public interface IRateLimitWithTemporaryHold : IRateLimit
    {
        void TemporaryHold(System.TimeSpan delay);
    }
}
