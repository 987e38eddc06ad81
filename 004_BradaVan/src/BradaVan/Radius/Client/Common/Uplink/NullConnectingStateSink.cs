/*
 * Implements IConnectingStateSink by ignoring every state change.
 */
namespace BradaVan.Radius.Client.Common.Uplink
{
	public class NullConnectingStateSink : IConnectingStateSink
	{
		public void Connecting()
		{
		}

		public void Connected()
		{
		}

		public void Disconnected()
		{
		}
	}
}
