/*
 * Turns a press and release on the cluster center, from the mouse or from a projectile hit, into
 * the cluster VM's MouseDown and MouseUp commands. Each command runs only when its CanExecute
 * allows, and both are skipped when the DataContext is not a ClusterVM.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster;

public partial class ClusterCenterView : IHittable
{
    public ClusterCenterView()
    {
        InitializeComponent();
    }

    public HitResult Hit(IProjectile bullet)
    {
        if (Vm != null)
        {
            if (Vm.MouseDownCommand.CanExecute(null))
            {
                Vm.MouseDownCommand.Execute(null);
            }

            if (Vm.MouseUpCommand.CanExecute(null))
            {
                Vm.MouseUpCommand.Execute(null);
            }
        }

        // A hit acts as a full click, down then up, in one call.
        return HitResult.SavedOnUnderlyingObject;
    }

    private ClusterVM Vm => DataContext as ClusterVM;

    private void Center_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        ((UIElement)sender).CaptureMouse();
        // Capturing first keeps the matching mouse up on this element if the pointer drifts off.
        if (Vm != null && Vm.MouseDownCommand.CanExecute(null))
            Vm.MouseDownCommand.Execute(null);
    }

    private void Center_OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        ((UIElement)sender).ReleaseMouseCapture();
        if (Vm != null && Vm.MouseUpCommand.CanExecute(null))
            Vm.MouseUpCommand.Execute(null);
    }
}
