/*
 * Ties one channel editor view model to the dashboard for as long as the editor is open: the
 * constructor builds the view model and adds it to ChannelEditorsCollection, and Dispose removes
 * it and disposes it.
 */
using System;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Channels.Dashboard;

namespace BradaVan.Radius.Client.Main.Channels.ChannelEditor
{
    public class ChannelEditorController : IDisposable
    {
        public ChannelVM Channel { get; }
        /// <summary>
        /// Set by ChannelController.Reset before Dispose so the view model keeps its saved
        /// visibility.
        /// </summary>
        public bool ShuttingDown { get; set; }
        public ChannelEditorVM VM { get; }
        private readonly DashboardDocVM _dashboardDocVM;

        public ChannelEditorController(IChannelRepository channelRepository, IPttActions pttActions, ChannelVM channelVm, ChannelsPreferences pref, IUserIdProvider userIdProvider, DashboardDocVM dashboardDocVM, UserProfileVM userProfile)
        {
            _dashboardDocVM = dashboardDocVM;
            Channel = channelVm;
            VM = new ChannelEditorVM(channelRepository, channelVm, pref, userIdProvider, pttActions, userProfile);
            dashboardDocVM.ChannelEditorsCollection.Add(VM);
        }

        public void Dispose()
        {
            _dashboardDocVM.ChannelEditorsCollection.Remove(VM);
            // Copied before VM.Dispose because that method reads ShuttingDown to decide whether to
            // mark the preference hidden and save.
            VM.ShuttingDown = ShuttingDown;
            VM.Dispose();           
        }
    }
}
