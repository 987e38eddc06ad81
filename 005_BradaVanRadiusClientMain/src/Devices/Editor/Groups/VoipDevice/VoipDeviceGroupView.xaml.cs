/*
 * Code-behind for a WPF user control with no code of its own, so its content is defined in the
 * paired XAML.
 */
using BradaVan.Radius.Client.Common.Devices;
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.VoipDevice
{
    /// <summary>
    /// Логика взаимодействия для VoipDeviceGroupView.xaml
    /// </summary>
    public partial class VoipDeviceGroupView : UserControl
    {
        public VoipDeviceGroupView()
        {
            // Loads the markup when the control is created, so the markup's named elements exist
            // once construction ends.
            InitializeComponent();
        }
    }
}
