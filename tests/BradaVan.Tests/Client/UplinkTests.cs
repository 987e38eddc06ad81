/*
 * Runs UplinkController against the stub server. The tests cover logon and a refused password,
 * keep-alive across a short session timeout, logoff followed by a second logon on the same
 * controller, and profile switching with a refused profile. Each test starts its own server,
 * disposed by using, and stops and disposes its uplink.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BradaVan.Radius.Client.Common.Users.Profiles;
using Xunit;

namespace BradaVan.Tests.Client
{
    public class UplinkTests
    {
        [Fact]
        public async Task LogOnGivesTheSessionAndAWrongPasswordIsRefused()
        {
            using var server = Stub.Start();
            // A separate uplink takes the refused attempt and is then disposed, so the successful
            // logon below starts from a fresh controller.
            var refused = Stub.Uplink();
            Assert.False(await refused.Start("operator", "wrong", Stub.Host, server.Port));
            Assert.Contains("Wrong logon id or password", refused.LastError);
            refused.Dispose();

            var uplink = await Stub.LogOn(server);
            var info = uplink.Session.SessionInfo;
            Assert.False(string.IsNullOrEmpty(info.Sid));
            // The stub offers this user three profiles, and the active profile must match the id
            // the session reports.
            Assert.Equal(3, info.UserProfileChoice.Count);
            Assert.Equal(info.ActiveUserProfile.UserProfileId, uplink.Session.UserProfileId.InternalId);
            // the stand-in never reports a licence
            Assert.Equal("", info.LicenseInfo);
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task KeepAliveKeepsTheSession()
        {
            using var server = Stub.Start();
            // The 3.5-second wait below outlasts this 2-second timeout, so the session survives
            // only if its keep-alives are answered.
            var uplink = Stub.Uplink(sessionTimeoutS: 2);
            Assert.True(await uplink.Start("operator", "radius", Stub.Host, server.Port));
            var sid = uplink.Session.Sid;

            // keep-alives every second, each answered within a second
            await Task.Delay(3500);

            Assert.True(uplink.Session.IsConnected);
            Assert.Null(uplink.Session.LastError);
            Assert.Equal(sid, uplink.Session.Sid);
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task LogOffEndsTheSessionAndALogOnRightAfterWorks()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            var disconnected = 0;
            // The count uses Interlocked so it stays correct if the event is raised on a thread
            // other than the test's.
            uplink.Session.Disconnected += (_, _) => Interlocked.Increment(ref disconnected);

            await uplink.Stop();
            Assert.False(uplink.Session.IsStarted);
            Assert.False(uplink.Session.IsConnected);
            Assert.Equal(1, disconnected);

            // The same controller logs on again as a different user, and the stub gives operator2
            // the number 21 under Stub.Site.
            Assert.True(await uplink.Start("operator2", "radius", Stub.Host, server.Port), uplink.LastError);
            Assert.Equal(Stub.Site | 21, uplink.Session.UserId.InternalId);
            await uplink.Stop();
            uplink.Dispose();
        }

        [Fact]
        public async Task SwitchProfileChangesTheActiveProfileAndARefusedSwitchKeepsIt()
        {
            using var server = Stub.Start();
            var uplink = await Stub.LogOn(server);
            var dispatcher = new UserProfileId(Stub.Site | 11);

            await uplink.Session.SwitchProfile(dispatcher);
            Assert.Equal(dispatcher, uplink.Session.UserProfileId);

            // a profile the user does not have is refused
            await uplink.Session.SwitchProfile(new UserProfileId(Stub.Site | 99));
            Assert.Equal(dispatcher, uplink.Session.UserProfileId);
            Assert.NotNull(uplink.Session.SessionInfo.ActiveUserProfile);
            await uplink.Stop();
            uplink.Dispose();
        }
    }
}
