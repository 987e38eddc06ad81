/*
 * Turns mouse presses on an asset into either a drag of the asset's Id or a run of the view
 * model's MouseDownCommand, and also answers projectile hits. Both paths read the view model from
 * DataContext.
 */
#region Using

using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Assets;
using UserControl = System.Windows.Controls.UserControl;

#endregion

namespace BradaVan.Radius.Client.Main.Channels.Assets
{
    public partial class AssetView : UserControl, IHittable
    {
        private static readonly LogSource LS = LogSource.CreateDefault();

        public AssetView()
        {
            InitializeComponent();
        }

        private void AssetView_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // When the context is not an AssetBaseVM, such as a disconnected item, the press is
            // logged and ignored.
            if (!(DataContext is AssetBaseVM vm))
            {
                LS.WriteError($"AssetView: DataContext is 'DisconnectedItem' or something else"); 
                return;
            }

            // In drag mode the command is skipped, and DoDragDrop blocks until the drag ends,
            // carrying only the Id.
            if (vm.AssetVM.AssetRepository.AssetDragModeEnabled)
            {
                System.Windows.DragDrop.DoDragDrop((System.Windows.DependencyObject)sender, vm.AssetVM.Id, System.Windows.DragDropEffects.Move);
            }
            else
            {
                if (vm.MouseDownCommand.CanExecute(null))
                {
                    vm.MouseDownCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Only a TopAssetVM context absorbs the projectile, reporting Hit even when the command
        /// cannot execute; any other context lets it pass.
        /// </summary>
        public HitResult Hit(IProjectile bullet)
        {
            if (this.DataContext is TopAssetVM vm)
            {
                if (vm.MouseDownCommand.CanExecute(null))
                {
                    vm.MouseDownCommand.Execute(null);
                }

                return HitResult.Hit;
            }

            return HitResult.Passed;
        }
    }
}
