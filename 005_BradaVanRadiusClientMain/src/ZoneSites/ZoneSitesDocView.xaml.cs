/*
 * Code-behind for the zone sites document control; its constructor only loads the layout defined
 * in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ZoneSites
{
    /// <summary>
    /// Interaction logic for ZoneSitesDocView.xaml
    /// </summary>
    public partial class ZoneSitesDocView : UserControl
    {
        public ZoneSitesDocView()
        {
            InitializeComponent();
        }
    }
}
