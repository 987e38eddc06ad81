/*
 * Code-behind for a WPF user control that adds no logic of its own, so all of its content is
 * defined in the paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Devices;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation
{
    /// <summary>
    /// Логика взаимодействия для CommDeviceChannelView.xaml
    /// </summary>
    public partial class CommDeviceChannelView : UserControl
    {
        public CommDeviceChannelView()
        {
            // Builds the element tree from the XAML; without this call the control renders empty.
            InitializeComponent();
        }
    }
}
