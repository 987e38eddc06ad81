/*
 * Code-behind that only loads this control's XAML-defined layout through InitializeComponent,
 * adding no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BradaVan.Radius.Client.Main.Users
{
    public partial class UsersDocView : UserControl
    {
        public UsersDocView()
        {
            InitializeComponent();
        }
    }
}
