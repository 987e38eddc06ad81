using BradaVan.Radius.Client.Main.Devices;

namespace BradaVan.Radius.Client.Main.GuiFramework
{
	/// <summary>
	/// Opens the Devices tab, or brings it forward, and returns its document.
	/// </summary>
	internal interface IDeviceEditorLauncher
	{
		DevicesDocVM ShowDeviceEditor();
	}
}
