/*
 * Connection defaults. ServerIp and ServerPort are later overwritten on the client by
 * UplinkController.Start.
 */
namespace BradaVan.Radius.Client.Common.Uplink.Iface.BinTcp
{
	public class BinTcpIfClientConfig
	{
		public string ServerIp { get; set; } = "192.168.100.150";
		public int ServerPort { get; set; } = 7467;
		public long ReconnectTimeMs { get; set; } = 3000;
	}
}
