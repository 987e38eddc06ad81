/*
 * Implements IDeviceEditorLauncher without an editor: ShowDeviceEditor always returns null.
 */
using BradaVan.Radius.Client.Main.Devices;

namespace BradaVan.Radius.Client.Main.GuiFramework
{
	internal class NullDeviceEditorLauncher : IDeviceEditorLauncher
	{
		public DevicesDocVM ShowDeviceEditor()
		{
			return null;
		}
	}
}
