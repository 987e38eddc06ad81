/*
 * Exercises Ptt selection and net-id refusal without the WPF runtime: objects whose constructors
 * need it are created uninitialized and their private fields are filled by reflection. One test
 * drives PttController.SelectForPtt and reads the saved channel id back from the preferences; the
 * other wires a session, repositories and a user profile into a GuiController and asks
 * IsRefusedByNetId about each kind of id.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media.Ptt;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Ptt;
using Xunit;

namespace BradaVan.Tests.Main
{
    public class PttTests
    {
        /// <summary>
        /// Sets a private field of the program's own object, where its constructor would need the
        /// WPF runtime.
        /// </summary>
        private static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(target, value);

        /// <summary>
        /// Reads a private instance field by name, which is how the repositories' item collections
        /// are reached.
        /// </summary>
        private static object Get(object target, string field) =>
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(target);

        /// <summary>
        /// Packs the site into the upper 32 bits and the item into the lower 32; casting the item
        /// to uint keeps a negative item from filling the upper half with sign bits. Id(1, 7) gives
        /// 4294967296 + 7 = 4294967303.
        /// </summary>
        private static ChannelId Id(int site, int item) => new ChannelId((long)site << 32 | (uint)item);

        private static ChannelsPreferences Preferences()
        {
            // The constructor is skipped, so the Preferences property is set through its hidden
            // backing field; otherwise prefs.Preferences would stay null when the selection is
            // saved.
            var prefs = (ChannelsPreferences)RuntimeHelpers.GetUninitializedObject(typeof(ChannelsPreferences));
            Set(prefs, "<Preferences>k__BackingField", new ChannelsFeaturePreferences());
            return prefs;
        }

        [Fact]
        public void SelectingTogglesAndMovesTheSelectionAndIsSaved()
        {
            var prefs = Preferences();
            var ptt = new PttController(prefs);
            IPttControllableItem a = new ChannelVM(new Channel { ChannelId = 11 }, null);
            IPttControllableItem b = new ChannelVM(new Channel { ChannelId = 12 }, null);

            ptt.SelectForPtt(a);
            Assert.True(a.IsSelectedForPtt);
            Assert.Equal(11, prefs.Preferences.PttSelectedChannelId);

            ptt.SelectForPtt(b);
            Assert.False(a.IsSelectedForPtt);
            Assert.True(b.IsSelectedForPtt);
            Assert.Equal(12, prefs.Preferences.PttSelectedChannelId);

            // the same item again turns the selection off
            ptt.SelectForPtt(b);
            // Selecting the already selected item clears it, leaves a selected item with net id 0
            // rather than null, and saves 0 as the channel id.
            Assert.False(b.IsSelectedForPtt);
            Assert.Equal(0, ptt.SelectedItem.MediaNetId);
            Assert.Equal(0, prefs.Preferences.PttSelectedChannelId);
        }

        [Fact]
        public void RtpIsRefusedOnlyForUnknownNetsAndForeignChannelsOfTheOwnSite()
        {
            var session = new RadiusSession(new RadiusSessionConfig(), new ApiPduRouter(), null);
            // MyUsid 1 equals the upper half of every site-1 id built below, which the test treats
            // as the own site.
            Set(session, "<SessionInfo>k__BackingField", new AuthSessionInfo { MyUsid = 1 });
            var devices = new DeviceRepository(session);
            ((System.Collections.ObjectModel.ObservableCollection<DeviceVM>)Get(devices, "_items")).Add(new DeviceVM(new Device { Id = 500 }));
            var channels = new ChannelRepository(session, new ChannelsApiProxy(session.Router, session), null);
            var items = (System.Collections.ObjectModel.ObservableCollection<ChannelVM>)Get(channels, "_items");
            var ownSite = Id(1, 7);
            var ownSiteAssigned = Id(1, 8);
            var otherSite = Id(2, 7);
            var monitor = Id(1, 9);
            items.Add(new ChannelVM(new Channel { ChannelId = ownSite.InternalId }, null));
            items.Add(new ChannelVM(new Channel { ChannelId = ownSiteAssigned.InternalId }, null));
            items.Add(new ChannelVM(new Channel { ChannelId = otherSite.InternalId }, null));
            items.Add(new ChannelVM(new Channel { ChannelId = monitor.InternalId, IsMonitorChannel = true }, null));
            var gui = (GuiController)RuntimeHelpers.GetUninitializedObject(typeof(GuiController));
            Set(gui, "_session", session);
            Set(gui, "_deviceRepository", devices);
            Set(gui, "_channelRepository", channels);
            // The collection initializer adds to the AssignedChannel collection the profile
            // already holds; only the site-1 id with item 8 is assigned.
            Set(gui, "_myUserProfileVM", new UserProfileVM(new UserProfile { AccessRights = new AccessRights(), AssignedChannel = { ownSiteAssigned.InternalId } }));

            Assert.False(gui.IsRefusedByNetId(500));
            Assert.False(gui.IsRefusedByNetId(ownSiteAssigned.InternalId));
            Assert.False(gui.IsRefusedByNetId(otherSite.InternalId));
            Assert.False(gui.IsRefusedByNetId(monitor.InternalId));
            // An own-site channel that is neither assigned nor a monitor channel is refused, and
            // so is an id that matches no device and no channel.
            Assert.True(gui.IsRefusedByNetId(ownSite.InternalId));
            Assert.True(gui.IsRefusedByNetId(Id(1, 99).InternalId));
        }
    }
}
