/*
 * Holds the repositories, control head manager and session given at construction and passes the
 * same instances to every DevicesDocVM it builds. Each Create call makes a new document, and with
 * it a new DevicesEditorVM, rather than reusing one.
 */
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.ControlHeads;

namespace BradaVan.Radius.Client.Main.Devices
{
	internal class DeviceDocVMFactory
	{
		private readonly IDeviceRepository _deviceRepository;
		private readonly IChannelRepository _channelRepository;
		private readonly ControlHeadManager _controlHeadManager;
		private readonly ISessionProvider _sessionProvider;

		internal DeviceDocVMFactory(IDeviceRepository deviceRepository, IChannelRepository channelRepository, ControlHeadManager controlHeadManager, ISessionProvider sessionProvider)
		{
			this._deviceRepository = deviceRepository;
			this._channelRepository = channelRepository;
			_controlHeadManager = controlHeadManager;
			_sessionProvider = sessionProvider;
		}

		/// <summary>
		/// The caller owns the returned document; disposing it also disposes the editor created
		/// inside it.
		/// </summary>
		internal DevicesDocVM Create()
		{
			return new DevicesDocVM(_deviceRepository, _channelRepository, _controlHeadManager, _sessionProvider);
		}
	}
}
