/*
 * Code-behind for a user control whose only work is loading its XAML-defined content.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Users.UserEditor
{
    public partial class UsersEditorView : UserControl
    {
        public UsersEditorView()
        {
            InitializeComponent();
        }
    }
}
