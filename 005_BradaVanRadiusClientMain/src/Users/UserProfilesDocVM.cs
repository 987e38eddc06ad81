/*
 * View model for the user-profiles document: it sets the document title and owns one
 * UserProfilesEditorVM, built from the user, channel and session services passed in, whose
 * lifetime ends when this document is disposed.
 */
using System.Windows.Controls;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Users.UserProfileEditor;

namespace BradaVan.Radius.Client.Main.Users
{
	internal class UserProfilesDocVM : DocVM
	{
		public UserProfilesDocVM(IUserRepository userRepository, IChannelRepository channelRepository, ISessionProvider sessionProvider)
		{
            Title = "User Profiles";

			UserProfilesEditorVM = new UserProfilesEditorVM(userRepository, channelRepository, sessionProvider);
        }

        public override void Dispose()
        {
			// The editor is created by this document, so this document disposes it.
			UserProfilesEditorVM.Dispose();
            base.Dispose();
        }

		#region events and properties

		public UserProfilesEditorVM UserProfilesEditorVM { get; }

#endregion
    }
}
