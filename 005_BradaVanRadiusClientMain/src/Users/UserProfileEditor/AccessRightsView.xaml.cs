/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Users.UserProfileEditor;

public partial class UserProfileView : UserControl
{
    public UserProfileView()
    {
        InitializeComponent();
    }
}
