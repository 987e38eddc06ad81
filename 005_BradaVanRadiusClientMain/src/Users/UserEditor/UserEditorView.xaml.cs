using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Users.Profiles;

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
            var selectedItems = ((UserEditorVM)DataContext).SelectedItems;
            foreach (UserProfileVM item in e.RemovedItems)
                selectedItems.Remove(item);
            foreach (UserProfileVM item in e.AddedItems)
                selectedItems.Add(item);
        }
    }
}
