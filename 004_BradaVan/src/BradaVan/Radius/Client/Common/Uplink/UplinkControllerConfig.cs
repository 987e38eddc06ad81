/*
 * Holds the transport and session settings that the UplinkController constructor reads.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Iface.BinTcp;

namespace BradaVan.Radius.Client.Common.Uplink
{
	public class UplinkControllerConfig
	{
		public BinTcpIfClientConfig BinTcpIfClient { get; } = new BinTcpIfClientConfig();

		public RadiusSessionConfig RadiusSession { get; } = new RadiusSessionConfig();
	}
}
