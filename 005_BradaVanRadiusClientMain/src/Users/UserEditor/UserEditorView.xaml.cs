using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main.Users.UserEditor
{
    public partial class UserEditorView : UserControl
    {
        /// <summary>
        /// Builds only the layout from the markup; all editing behaviour comes from the bound data
        /// context.
        /// </summary>
        public UserEditorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A ListBox's SelectedItems cannot be bound, so the selection is copied into the view
        /// model's collection, which enables Delete.
        /// </summary>
        private void UserProfiles_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((UserEditorVM)DataContext).SelectedItems.ApplySelectionChange(e);
        }
    }
}
