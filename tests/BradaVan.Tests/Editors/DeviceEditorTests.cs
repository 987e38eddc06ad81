using System.Reflection;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Main.Devices.Editor;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.General;
using Xunit;

namespace BradaVan.Tests.Editors
{
    public class DeviceEditorTests
    {
        /// <summary>
        /// A device repository before its first load: no device profiles (null), and every other
        /// member answers null too.
        /// </summary>
        public class UnloadedDevices : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args) => null;
        }

        private static DeviceEditorVM Editor() =>
            new DeviceEditorVM(DispatchProxy.Create<IDeviceRepository, UnloadedDevices>(), null, null, null);

        [Fact]
        public void TheEditorOpensBeforeTheDeviceProfilesLoaded()
        {
            var editor = Editor();

            Assert.Empty(editor.SupportedDeviceProfileChoices);
            Assert.False(editor.IsVisible);
        }

        [Fact]
        public void PriorityListShowsNoPriorityLastAndTheRestShiftedByOne()
        {
            var editor = Editor();
            // SetSelected goes through the profile setter, which calls into WPF's Application, so the
            // device is put in place directly
            var device = new DeviceVM(new Device { Id = 7, Priority = 0 });
            typeof(DeviceEditorVM).GetField("_selectedDevice", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(editor, device);

            Assert.Equal(9, editor.SelectedPriority);
            editor.SelectedPriority = 2;
            Assert.Equal(3, device.Priority);
            editor.SelectedPriority = 9;
            Assert.Equal(0, device.Priority);
        }

        [Fact]
        public void GainSlidersShowTheGainShiftedByFiftyAndClampToItsRange()
        {
            var cis = new Cis();
            var page = new GeneralGroupVM(cis);
            var modified = 0;
            page.Modified += (_, _) => modified++;

            Assert.Equal(50, page.InputGainSliderValue);
            page.InputGainSliderValue = 40;
            Assert.Equal(-10, cis.GetInt(Ciid.InputGain));
            // gain stays within -50..+30, so the slider tops out at 80
            page.OutputGainSliderValue = 100;
            Assert.Equal(30, page.OutputGain.Value);
            Assert.Equal(80, page.OutputGainSliderValue);
            Assert.Equal(2, modified);
        }
    }
}
