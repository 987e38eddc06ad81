/*
 * Lets the user choose assets to start or stop monitoring. Matching assets are enabled and
 * selectable in the asset picker and the cluster area. The Listen click toggles monitoring for
 * each selected top item in the asset picker and then returns to idle, while Cancel returns to
 * idle without changes.
 */
using BradaVan.Radius.Client.Common.Assets;
using System.Linq;


namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class ListenMenuState : MenuState
    {
        private bool _leaving;

        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, true, true);
            PatchMenu.AddButton(MenuButtonKind.Patch, false, false);
            PatchMenu.AddButton(MenuButtonKind.Break, false, false);
            PatchMenu.AddButton(MenuButtonKind.Move, false, false);
            PatchMenu.AddButton(MenuButtonKind.Control, false, false);
            PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);

            AssetPicker.SetSelectable(CanBeSelectedForMonitoring, null);
            AssetPicker.SetEnabled(CanBeSelectedForMonitoring);

            ClusterArea.SetSelectable(cmw => CanBeSelectedForMonitoring(cmw.AssetWrapper.AssetVM), null);
            ClusterArea.SetEnabled(cmw => CanBeSelectedForMonitoring(cmw.AssetWrapper.AssetVM));
        }

        /// <summary>
        /// Never the user's own asset. Because &amp;&amp; binds tighter than ||, a device needs
        /// CanMonitorDevices and a user needs CanMonitorUsers; for example, with only
        /// CanMonitorUsers every device is excluded.
        /// </summary>
        private bool CanBeSelectedForMonitoring(AssetVM assetVm)
        {
            return assetVm.Id != MyUserIdProvider.UserId &&
                (assetVm.AssetDto.AssetKind == AssetKind.Device && UserProfile.AccessRights.CanMonitorDevices
                || assetVm.AssetDto.AssetKind == AssetKind.User && UserProfile.AccessRights.CanMonitorUsers);
        }

        protected override async void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
            // Clicks after Listen or Cancel are ignored, so the toggles run once and the state is
            // left once.
            if (_leaving) return;
            switch (button.Kind)
            {
                case MenuButtonKind.Listen:
                    _leaving = true;

                    // Each asset is flipped based on its own state: one not listening starts
                    // monitoring, one listening stops, and the calls run one after another. If one
                    // throws, later assets are not toggled and no transition happens.
                    foreach (var assetWrapper in AssetPicker.TopItems.Where(x => x.Selected))
                    {
                        if (!assetWrapper.AssetVM.Listening)
                            await ChannelRepository.StartMonitoringAsset(assetWrapper.AssetVM.Id);
                        else
                            await ChannelRepository.StopMonitoringAsset(assetWrapper.AssetVM.Id);
                    }

                    Transition(new IdleMenuState());
                    break;
                case MenuButtonKind.Cancel:
                    _leaving = true;
                    Transition(new IdleMenuState());
                    break;
            }
        }
    }
}
