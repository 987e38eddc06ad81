/*
 * Code-behind for a WPF user control whose layout and bindings come entirely from its XAML, with
 * nothing added here.
 */
using BradaVan.Radius.Client.Common.Devices;
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation
{
    /// <summary>
    /// Логика взаимодействия для CrewStationGroupView.xaml
    /// </summary>
    public partial class CrewStationGroupView : UserControl
    {
        public CrewStationGroupView()
        {
            // This must run during construction, before any named element from the markup is used.
            InitializeComponent();            
        }
    }
}
