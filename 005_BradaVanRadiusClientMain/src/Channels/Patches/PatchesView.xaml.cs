/*
 * Code-behind for the patches view; when App.BonusEnabled is set, it adds a BonusView to g that
 * spans four rows.
 */
using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster.Bonus;

namespace BradaVan.Radius.Client.Main.Channels.Patches;

public partial class PatchesView
{
    public PatchesView()
    {
        InitializeComponent();

        if (App.BonusEnabled)
        {
            var bonusView = new BonusView();
            Grid.SetRowSpan(bonusView, 4);
            g.Children.Add(bonusView);
        }
    }
}
