/*
 * Code-behind for a WPF user control that only loads its XAML markup and holds no state or
 * behavior.
 */
using System.Windows;
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Devices;

namespace BradaVan.Radius.Client.Main.Devices.Editor.Groups.General
{
    /// <summary>
    /// Логика взаимодействия для GeneralGroupView.xaml
    /// </summary>
    public partial class GeneralGroupView : UserControl
    {
        public GeneralGroupView()
        {
            // Builds the element tree from the markup; removing the call leaves the control blank.
            InitializeComponent();
        }
    }
}
