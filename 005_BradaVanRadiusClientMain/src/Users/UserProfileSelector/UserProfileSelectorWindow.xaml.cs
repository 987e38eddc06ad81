/*
 * Shows a modal list of user profiles and returns the one picked. GetUserProfileSelection builds a
 * fresh window, wraps each choice as a SelectionItem, preselects the first and blocks in
 * ShowDialog. The Select command and a double-click both set DialogResult to true, which closes
 * the dialog, and only that outcome returns the selected id.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Main.Users.UserProfileSelector
{
	public partial class UserProfileSelectorWindow
	{
		public ObservableCollection<SelectionItem> UserProfiles { get; } = new ObservableCollection<SelectionItem>();

		public UserProfileSelectorWindow()
		{
			InitializeComponent();

			// Set before DataContext, which the button's binding reads once.
			SelectCommand = new RelayCommand(_ => Select());
            DataContext = this;
		}

		private void Select()
		{
			DialogResult = true;
        }

		/// <summary>
		/// Returns new UserProfileId(0) when the dialog is cancelled or closed, or when nothing is
		/// selected, for example with an empty choices array.
		/// </summary>
		public static UserProfileId GetUserProfileSelection(UserProfileChoice[] choices)
		{
			var window = new UserProfileSelectorWindow();

			window.UserProfiles.Clear();
			foreach (var item in choices.Select(x => new SelectionItem { Id = new UserProfileId(x.UserProfileId), Name = x.Name}))
			{
				window.UserProfiles.Add(item);
			}

			if (window.UserProfiles.Count > 0)
				window.SelectedItem = window.UserProfiles[0];

            window.Activate();
            window.lst.Focus();

            if (window.ShowDialog() == true)
                return window.SelectedItem?.Id ?? new UserProfileId(0);

            return new UserProfileId(0);
        }

		public SelectionItem SelectedItem { get; set; }

		public ICommand SelectCommand { get; }

		private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			DialogResult = true;
        }

		public class SelectionItem
		{
			public string Name { get; set; }
			public UserProfileId Id;

            /// <summary>
            /// The list shows this text for items that have no item template.
            /// </summary>
            public override string ToString()
			{
				return Name;
			}
		}
	}
}
