/*
 * Code-behind for a WPF button view that, when hit, runs its view model's MouseDownCommand if that
 * command can execute.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// PatchMenuButtonView.xaml 的交互逻辑
    /// </summary>
    public partial class PatchMenuButtonView : UserControl, IHittable
    {
        public PatchMenuButtonView()
        {
            InitializeComponent();
        }

        public HitResult Hit(IProjectile bullet)
        {
            // If the DataContext is not a PatchMenuButtonVM, the null check makes the condition
            // false and nothing runs.
            if ((this.DataContext as PatchMenuButtonVM)?.MouseDownCommand.CanExecute(null) ?? false)
            {
                (this.DataContext as PatchMenuButtonVM)?.MouseDownCommand.Execute(null);
            }

            // Ignore is returned whether or not the command ran.
            return HitResult.Ignore;
        }
    }
}
