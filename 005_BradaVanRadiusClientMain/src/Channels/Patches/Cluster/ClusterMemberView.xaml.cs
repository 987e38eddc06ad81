/*
 * Code-behind that only loads the member view's markup.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster;

public partial class ClusterMemberView
{
    public ClusterMemberView()
    {
        InitializeComponent();
    }
}
