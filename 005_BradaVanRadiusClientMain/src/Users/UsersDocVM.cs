/*
 * View model for the users document: it sets the title "Users" and owns a UsersEditorVM built on
 * the given repository, disposing that editor when the document itself is disposed.
 */
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Users.UserEditor;
using BradaVan.Radius.Client.Main.Users.UserProfileSelector;

namespace BradaVan.Radius.Client.Main.Users
{
	internal class UsersDocVM : DocVM
	{
		public UsersDocVM(IUserRepository userRepository)
		{
            Title = "Users";

			UsersEditorVM = new UsersEditorVM(userRepository);
        }

        public override void Dispose()
        {
			UsersEditorVM.Dispose();
            base.Dispose();
        }

		#region events and properties

		public UsersEditorVM UsersEditorVM { get; }

		#endregion
    }
}
