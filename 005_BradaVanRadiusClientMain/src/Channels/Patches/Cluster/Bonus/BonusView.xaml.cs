/*
 * Code-behind for the bonus view; it only loads the XAML-defined layout.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster.Bonus
{
    public partial class BonusView
    {
        public BonusView()
        {
            InitializeComponent();
        }
    }
}
