/*
 * Checks how GuiController.ApplyLicence restricts a user profile: an empty or null licence yields
 * a separate profile whose rights keep at most CanPerformAppimgUpdates, while any other licence
 * string returns the very same profile object.
 */
using BradaVan.Radius.Client.Main.GuiFramework;
using Xunit;

namespace BradaVan.Tests.Main
{
    public class LicenceTests
    {
        private static UserProfile FullRights() => new UserProfile
        {
            UserProfileId = 1,
            AccessRights = new AccessRights
            {
                CanConfigureUsers = true,
                CanConfigureDevices = true,
                CanMakeAndBreakPatches = true,
                CanLoadSaveServerState = true,
                CanPerformAppimgUpdates = true
            }
        };

        [Fact]
        public void WithoutALicenceEveryRightButUpdatesIsCleared()
        {
            var profile = FullRights();

            var restricted = GuiController.ApplyLicence(profile, "");

            Assert.Equal(new AccessRights { CanPerformAppimgUpdates = true }, restricted.AccessRights);
            // the session's own profile keeps its rights
            Assert.True(profile.AccessRights.CanConfigureUsers);
            // With a null licence, a profile that lacks the update right ends with no rights at
            // all, so that right is only kept, never granted.
            Assert.Equal(new AccessRights(), GuiController.ApplyLicence(new UserProfile { AccessRights = new AccessRights { CanConfigureSites = true } }, null).AccessRights);
        }

        [Fact]
        public void WithALicenceTheProfileIsKept()
        {
            var profile = FullRights();

            Assert.Same(profile, GuiController.ApplyLicence(profile, "licensed to test"));
        }
    }
}
