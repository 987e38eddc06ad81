/*
 * Code-behind for the patch menu's WPF view, which only loads its XAML-defined layout.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    using System.Windows.Controls;

    /// <summary>
    /// PatchMenuView.xaml 的交互逻辑
    /// </summary>
    public partial class PatchMenuView : UserControl
    {
        public PatchMenuView()
        {
            InitializeComponent();
        }
    }
}
