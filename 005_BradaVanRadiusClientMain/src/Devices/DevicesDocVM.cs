/*
 * Wraps a DevicesEditorVM in a document titled "Devices", passing the constructor's four
 * dependencies straight on to the editor.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Main.ControlHeads;
using BradaVan.Radius.Client.Main.Devices.Editor;
using BradaVan.Radius.Client.Main.GuiFramework;

namespace BradaVan.Radius.Client.Main.Devices
{
	public class DevicesDocVM : DocVM
	{
		public DevicesDocVM(IDeviceRepository deviceRepository, IChannelRepository channelRepository, ControlHeadManager controlHeadManager, ISessionProvider sessionProvider)
		{
			base.Title = "Devices";
			this.DevicesEditorVM = new DevicesEditorVM(deviceRepository, channelRepository, controlHeadManager, sessionProvider);
		}

		public override void Dispose()
		{
			// The editor this document created is disposed first, then the base DocVM cleanup
			// runs.
			this.DevicesEditorVM.Dispose();
			base.Dispose();
		}

		public DevicesEditorVM DevicesEditorVM { get; }

	}
}
