/*
 * Runs the client's API proxies against a stub server that each test starts and logs an uplink on
 * to. Each proxy is built from the uplink session's router and session, and its update events are
 * put into a BlockingCollection before any request is sent. After most requests the test waits for
 * the event showing the change, and later steps take their ids from those events. Each test ends
 * by stopping and disposing its uplink by hand; the server and proxies are disposed by their using
 * declarations when the method's scope ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Admin;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Media.MediaEndpoints.Tcp;
using BradaVan.Radius.Client.Common.Network;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients.Proxies;
using BradaVan.Radius.Client.Common.Users.Groups;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol;
using BradaVan.Radius.Client.Main.ControlHeads.HarrisKdu.KduProtocol.Pdus;
using Xunit;

namespace BradaVan.Tests.Client
{
    /// <summary>
    /// One job of each API: a request through the program's proxy, and the event that follows.
    /// </summary>
    public class ApiTests
    {
        [Fact]
        public async Task ChannelsAreCreatedRenamedGivenMembersDisabledAndMonitored()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var proxy = new ChannelsApiProxy(uplink.Session.Router, uplink.Session);
            var updates = new BlockingCollection<ChannelsChannelUpdatedEvt>();
            // The handler is attached before the first request, so updates caused by the calls
            // below are already being collected when they are raised.
            proxy.ChannelUpdated += (_, e) => updates.Add(e);
            Assert.NotEmpty((await proxy.GetAllAssetsAsync(new ChannelsGetAllAssetsReq())).Asset);
            // Two channels are expected here; the count is read before the create below adds one.
            Assert.Equal(2, (await proxy.GetAllChannelsAsync(new ChannelsGetAllChannelsReq())).Channel.Count);

            Assert.True((await proxy.CreateAsync(new ChannelsCreateReq { Channel = new Channel { DisplayName = "Fire", Enabled = true } })).Common.Success);
            // The new channel's id is read from the update event whose display name matches. Every
            // later filter in this test checks that id, so an older event for another channel
            // can't satisfy them.
            var id = (await updates.Next(e => e.UpdatedChannel.DisplayName == "Fire")).UpdatedChannel.ChannelId;
            await proxy.RenameAsync(new ChannelsRenameReq { ChannelId = id, NewName = "Fire 2" });
            await updates.Next(e => e.UpdatedChannel.ChannelId == id && e.UpdatedChannel.DisplayName == "Fire 2");
            // Member ids are built by OR-ing a small number into Stub.Site. The filter below puts
            // the same expression in parentheses because == binds tighter than |.
            await proxy.AddMembersAsync(new ChannelsAddMembersReq { ChannelId = id, Member = { new ChannelMember { MemberId = Stub.Site | 21, CanListen = true, CanTalk = true } } });
            await updates.Next(e => e.UpdatedChannel.ChannelId == id && e.UpdatedChannel.Member.Any(m => m.MemberId == (Stub.Site | 21)));
            await proxy.SetEnabledAsync(new ChannelsSetEnabledReq { ChannelId = id, Enabled = false });
            await updates.Next(e => e.UpdatedChannel.ChannelId == id && !e.UpdatedChannel.Enabled);

            // Monitoring an asset is seen as a channel update flagged as a monitor channel with
            // the asset among its members, not as an event of its own type.
            Assert.True((await proxy.StartMonitoringAssetAsync(new ChannelsStartMonitoringAssetReq { AssetId = Stub.Site | 31 })).Common.Success);
            await updates.Next(e => e.UpdatedChannel.IsMonitorChannel && e.UpdatedChannel.Member.Any(m => m.MemberId == (Stub.Site | 31)));
            // The uplink is not declared with using, so it is stopped and disposed here, before
            // the using declarations dispose the proxy and server at the end of the scope.
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task GroupsUsersAndProfilesAreCreatedRenamedAndDeleted()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var proxy = new UsermanagerApiProxy(uplink.Session.Router, uplink.Session);
            // Each update event type has its own collection, so a wait on one kind of change is
            // not held up by events of the other kinds.
            var groups = new BlockingCollection<UsermanagerUserGroupUpdatedEvt>();
            var users = new BlockingCollection<UsermanagerUserUpdatedEvt>();
            var profiles = new BlockingCollection<UsermanagerUserProfileUpdatedEvt>();
            proxy.UserGroupUpdated += (_, e) => groups.Add(e);
            proxy.UserUpdated += (_, e) => users.Add(e);
            proxy.UserProfileUpdated += (_, e) => profiles.Add(e);

            await proxy.CreateUserGroupAsync(new UsermanagerCreateUserGroupReq { UserGroup = new UserGroup { DisplayName = "Night", ParentUserGroupId = Stub.Site | 1 } });
            var group = (await groups.Next(e => e.UpdatedUserGroup.DisplayName == "Night")).UpdatedUserGroup.UserGroupId;
            await proxy.CreateUserProfileAsync(new UsermanagerCreateUserProfileReq { UserProfile = new UserProfile { DisplayName = "Night shift", AccessRights = new AccessRights { CanLogonRadiusConsole = true } } });
            // The whole profile is kept, not just its id, because the view model below is built
            // from it.
            var created = (await profiles.Next(e => e.UpdatedUserProfile.DisplayName == "Night shift")).UpdatedUserProfile;
            var profile = created.UserProfileId;
            await proxy.RenameUserProfileAsync(new UsermanagerRenameUserProfileReq { UserProfileId = profile, NewName = "Late shift" });
            await profiles.Next(e => e.UpdatedUserProfile.UserProfileId == profile && e.UpdatedUserProfile.DisplayName == "Late shift");
            // a rights change reaches the controls bound to the profile's rights
            var shown = new UserProfileVM(created);
            var changed = new List<string>();
            // The names of properties raised on the rights object are recorded, so the test can
            // check how the change was announced.
            shown.AccessRights.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            await proxy.UpdateUserProfileAsync(new UsermanagerUpdateUserProfileReq { UserProfile = new UserProfile { UserProfileId = profile, DisplayName = "Late shift", AccessRights = new AccessRights { CanConfigureUsers = true } } });
            // The wait is for the event that already carries the new right. The profile from that
            // event is then applied to the view model.
            shown.Update((await profiles.Next(e => e.UpdatedUserProfile.UserProfileId == profile && e.UpdatedUserProfile.AccessRights.CanConfigureUsers)).UpdatedUserProfile);
            Assert.True(shown.AccessRights.CanConfigureUsers);
            // An empty property name in PropertyChanged tells bound controls that every property
            // may have changed, so all rights controls refresh.
            Assert.Contains("", changed);

            // UserProfileId is a collection here, and the initializer adds the one profile id to
            // it.
            Assert.True((await proxy.CreateUserAsync(new UsermanagerCreateUserReq { User = new User { DisplayName = "Nina", LogonId = "nina", Password = "pw", UserGroupId = group, UserProfileId = { profile } } })).Common.Success);
            var user = (await users.Next(e => e.UpdatedUser.LogonId == "nina")).UpdatedUser.UserId;
            await proxy.DeleteUserAsync(new UsermanagerDeleteUserReq { UserId = user });
            // A delete shows up as an update event with Deleted set, not as a removal. The profile
            // delete below works the same way.
            await users.Next(e => e.UpdatedUser.UserId == user && e.UpdatedUser.Deleted);
            await proxy.DeleteUserProfileAsync(new UsermanagerDeleteUserProfileReq { UserProfileId = profile });
            await profiles.Next(e => e.UpdatedUserProfile.UserProfileId == profile && e.UpdatedUserProfile.Deleted);
            // a refused group update reaches the editor as the server's error
            using var groupRepository = new UserGroupRepository(proxy);
            // Update returns text for the editor. For a group id the stub does not know, that text
            // holds the server's error instead of a thrown exception.
            Assert.Contains("Unknown user group", await groupRepository.Update(new UserGroup { UserGroupId = 999, DisplayName = "Gone" }));
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task SitesAreCreatedRenamedAndDeleted()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var proxy = new ZonemanagerApiProxy(uplink.Session.Router, uplink.Session);
            var sites = new BlockingCollection<ZonemanagerSiteUpdatedEvt>();
            proxy.SiteUpdated += (_, e) => sites.Add(e);

            await proxy.CreateSiteAsync(new ZonemanagerCreateSiteReq { Site = new Site { DisplayName = "North", Usid = 3, Address = "tcp://localhost:7469" } });
            // The site id comes from the event whose display name matches, as with channels.
            var id = (await sites.Next(e => e.UpdatedSite.DisplayName == "North")).UpdatedSite.Id;
            await proxy.RenameSiteAsync(new ZonemanagerRenameSiteReq { SiteId = id, NewName = "North 2" });
            await sites.Next(e => e.UpdatedSite.Id == id && e.UpdatedSite.DisplayName == "North 2");
            await proxy.DeleteSiteAsync(new ZonemanagerDeleteSiteReq { SiteId = id });
            await sites.Next(e => e.UpdatedSite.Id == id && e.UpdatedSite.Deleted);
            // The count is taken after the delete, so the site created above is not among the two
            // expected.
            Assert.Equal(2, (await proxy.GetAllSitesAsync(new ZonemanagerGetAllSitesReq())).Site.Count);
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task DevicesAreCreatedUpdatedAndDeleted()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var proxy = new DevicesApiProxy(uplink.Session.Router, uplink.Session);
            var devices = new BlockingCollection<DevicesDeviceUpdatedEvt>();
            proxy.DeviceUpdated += (_, e) => devices.Add(e);
            var all = await proxy.GetAllDevicesAsync(new DevicesGetAllDevicesReq());
            // One reply carries both the devices and the device profiles.
            Assert.Equal(2, all.Device.Count);
            Assert.NotEmpty(all.DeviceProfile);

            var created = await proxy.CreateAsync(new DevicesCreateReq { DisplayName = "Radio 3" });
            Assert.True(created.Common.Success);
            // Unlike the channel create, this reply carries the new DeviceId, so the event is
            // matched on it.
            var device = (await devices.Next(e => e.UpdatedDevice.Id == created.DeviceId)).UpdatedDevice;
            // The device from the event is changed and sent back whole, so all its other fields go
            // back as the event gave them.
            device.PhysicalId = "R3";
            await proxy.UpdateAsync(new DevicesUpdateReq { Device = device });
            await devices.Next(e => e.UpdatedDevice.Id == created.DeviceId && e.UpdatedDevice.PhysicalId == "R3");
            await proxy.DeleteAsync(new DevicesDeleteReq { DeviceId = created.DeviceId });
            await devices.Next(e => e.UpdatedDevice.Id == created.DeviceId && e.UpdatedDevice.Deleted);
            await uplink.Stop();
            uplink.Dispose();
        }
            [Fact]
        public async Task AControlHeadRegistersShowsItsDisplayAndTakesKeys()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var proxy = new DevicesApiProxy(uplink.Session.Router, uplink.Session);
            var updates = new BlockingCollection<DevicesCiUpdatedEvt>();
            proxy.CiUpdated += (_, e) => updates.Add(e);
            var kdu = Stub.Site | 30;
            // Keeps only the config items whose Ciid is an instance of KduPdu, turns each hex
            // value into bytes and parses it as a HarrisKduPdu. Other items in the event are
            // skipped.
            static IEnumerable<HarrisKduPdu> Units(DevicesCiUpdatedEvt e) =>
                e.CfgItem.Where(x => Ciid.IsInstanceOf(x.Ciid, Ciid.KduPdu)).Select(x => HarrisKduPdu.Parse(Convert.FromHexString(x.Value)));

            // The reply to registering in the live control-head group carries the device state,
            // and its value must start with CONNECTED.
            var state = await proxy.RegisterAsync(new DevicesRegisterReq { DeviceId = kdu, GroupId = Ciid.GROUP_CONTROL_HEAD_LIVE });
            Assert.StartsWith("CONNECTED", state.CfgItem.Single(x => Ciid.IsInstanceOf(x.Ciid, Ciid.DeviceState)).Value);
            // The first update for this device after registering carries the display, which must
            // add an area and write a region.
            var display = Units(await updates.Next(e => e.DeviceId == kdu)).ToList();
            Assert.Contains(display, x => x is AddAreaPdu);
            Assert.Contains(display, x => x is WriteRegionPdu);

            // a key goes out as the control head view model sends it
            proxy.UpdateCi(new DevicesUpdateCiAction { DeviceId = kdu, CfgItem = { new CfgItem { Ciid = Ciid.KduPdu, Value = Convert.ToHexString(new KeyPdu { KeyCode = HarrisKduKey.Key5 }.GetBytes()) } } });
            // UpdateCi is not awaited. The key is seen to take effect when a later update for the
            // device brings a WriteRegionPdu.
            Assert.Contains(Units(await updates.Next(e => e.DeviceId == kdu)), x => x is WriteRegionPdu);
            Assert.True((await proxy.DeregisterAsync(new DevicesDeregisterReq { DeviceId = kdu, GroupId = Ciid.GROUP_CONTROL_HEAD_LIVE })).Common.Success);
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task MediaNetsAreLoadedAndRtpIsRelayedToTheOtherMember()
        {
            using var server = Stub.Start();
            var first = await Stub.LogOn(server);
            var second = await Stub.LogOn(server, "operator2");
            var channel1 = Stub.Site | 40;
            // Finds channel1's media net for one uplink, opens a TcpTransceiver to the host and
            // port of the net's destination address, and starts it. The media proxy is disposed on
            // return, but the transceiver stays open for the caller.
            async Task<(MediaNet, TcpTransceiver)> Open(BradaVan.Radius.Client.Common.Uplink.UplinkController uplink)
            {
                using var media = new MediaApiProxy(uplink.Session.Router, uplink.Session);
                var net = (await media.GetAllMediaNetsAsync(new MediaGetAllMediaNetsReq())).MediaNet.Single(n => n.NetId == channel1);
                var uri = new Uri(net.DestMediaAddress);
                var transceiver = new TcpTransceiver(uri.Host, uri.Port, 3000, new ByteArraySerializer(), uplink.Session, false);
                transceiver.Start();
                return (net, transceiver);
            }
            var (net1, tx) = await Open(first);
            var (net2, rx) = await Open(second);
            // The second operator's SSRC is among the first operator's other SSRCs, so both belong
            // to the same net.
            Assert.Contains(net2.MySsrc, net1.OtherSsrcs);
            var received = new BlockingCollection<byte[]>();
            rx.DataReceived += (_, data) => received.Add(data);
            // The packet is stamped with net1's own SSRC as its source.
            var packet = RtpTests.Packet((int)net1.MySsrc, 1, 640);

            // sent until the receiver's endpoint has named its session
            byte[] relayed = null;
            // There are at most 50 rounds. Each round sends once if connected, then waits up to
            // 100 ms, so the test gives up after about 50 × 100 ms = 5 s. A send made before the
            // relay can route it gets no answer, so the packet is sent again.
            for (var i = 0; i < 50 && relayed == null; i++)
            {
                if (tx.IsConnected)
                    tx.Send(packet, null);
                received.TryTake(out relayed, 100);
            }
            // The relayed bytes must match the packet exactly. If nothing arrived in time, relayed
            // is still null and this check fails.
            Assert.Equal(packet, relayed);
            tx.Dispose();
            rx.Dispose();
            foreach (var uplink in new[] { first, second })
            {
                await uplink.Stop();
                uplink.Dispose();
            }
        }

        [Fact]
        public async Task ServerSettingsStateAndFirmwareGoThroughTheAdminService()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            using var admin = new AdminService(uplink.Session);
            string[] keys = { "OUTSIDE_IP", "LICENSE_KEY" };
            // Keys and values are paired by position, and a null result means the settings were
            // accepted.
            Assert.Null(await admin.SetServerSettings(keys, new[] { "10.1.1.1", "KEY" }));
            Assert.Equal("10.1.1.1", (await admin.GetServerSettings(keys))["OUTSIDE_IP"]);

            // the state file, as the download commands give it
            using var proxy = new AdminApiProxy(uplink.Session.Router, uplink.Session);
            // Each step is its own request on the same file name. The order below is: capture,
            // start (which gives the size), data until an empty chunk, then end.
            Task<AdminDownloadResp> Download(AdminDownloadCommand command) => proxy.DownloadAsync(new AdminDownloadReq { Command = command, FileName = "serverstate.bin" });
            Assert.True((await Download(AdminDownloadCommand.DownloadCommandRunCaptureConfig)).Common.Success);
            var size = (await Download(AdminDownloadCommand.DownloadCommandStart)).Size;
            var state = new MemoryStream();
            byte[] chunk;
            // The loop stops at the first data reply with zero bytes.
            while ((chunk = (await Download(AdminDownloadCommand.DownloadCommandData)).Data.ToByteArray()).Length > 0)
                state.Write(chunk);
            await Download(AdminDownloadCommand.DownloadCommandEnd);
            // The bytes collected must add up to the size the start command reported.
            Assert.Equal(size, state.Length);

            using var channels = new ChannelsApiProxy(uplink.Session.Router, uplink.Session);
            // This channel is created after the capture, so loading the captured state should
            // remove it again.
            await channels.CreateAsync(new ChannelsCreateReq { Channel = new Channel { DisplayName = "Temporary" } });
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, state.ToArray());
            var relogon = new SemaphoreSlim(0);
            // The handler is attached before the upload, so the reconnect that follows it is
            // counted.
            uplink.Session.Connected += (_, _) => relogon.Release();
            // A null result means the state upload succeeded. Progress reports are ignored.
            Assert.Null(await admin.UploadServerState(file, _ => { }));
            // the server ends every session; the session logs on again and sees the loaded state
            Assert.True(await relogon.WaitAsync(TimeSpan.FromSeconds(20)));
            // Two channels remain, so the channel created after the capture is gone.
            Assert.Equal(2, (await channels.GetAllChannelsAsync(new ChannelsGetAllChannelsReq())).Channel.Count);
            Assert.Equal("", uplink.Session.SessionInfo.LicenseInfo);

            var log = new List<string>();
            // Uploads 600 zero bytes as firmware. The log lines are collected so success can be
            // checked by the exact message.
            await admin.UploadFirmwareFile(new MemoryStream(new byte[600]), log.Add, _ => { });
            Assert.Contains("Server was successfully updated.", log);
            await uplink.Stop();
            uplink.Dispose();
        }
    }
}
