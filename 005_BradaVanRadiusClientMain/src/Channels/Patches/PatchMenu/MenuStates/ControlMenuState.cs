/*
 * Lets the user toggle an asset's control head. Controllable assets become enabled and selectable
 * in both the asset picker and the cluster area, where a cluster member is judged by its asset.
 * Picking one calls ControlHeadManager.ToggleControlHead and then returns to idle; Control or
 * Cancel return to idle without a toggle.
 */
using BradaVan.Radius.Client.Common.Assets;
using BradaVan.Radius.Client.Common.Channels;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class ControlMenuState : MenuState
    {
        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, false, false);
            PatchMenu.AddButton(MenuButtonKind.Patch, false, false);
            PatchMenu.AddButton(MenuButtonKind.Break, false, false);
            PatchMenu.AddButton(MenuButtonKind.Move, false, false);
            PatchMenu.AddButton(MenuButtonKind.Control, true, true);
            PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);

            void Rename()
            {
                Transition(new IdleMenuState());
            }

            ClusterArea.SetCenterCanRename(Rename, null);
            ClusterArea.SetAllCanTalkOnCenterClick(false);
            ClusterArea.SetSelectable(_ => false, null);
            ClusterArea.SetEnabled(_ => false);
            AssetPicker.SetSelectable(_ => false, null);
            AssetPicker.SetEnabled(_ => false);

            AssetPicker.SetSelectable(CanBeControlled, AssetSelected);
            AssetPicker.SetEnabled(CanBeControlled);

            // Cluster members share the AssetSelected callback, so selecting in either place
            // toggles the same way.
            ClusterArea.SetSelectable(cmw => CanBeControlled(cmw.AssetWrapper.AssetVM), AssetSelected);
            ClusterArea.SetEnabled(cmw => CanBeControlled(cmw.AssetWrapper.AssetVM));
        }

        /// <summary>
        /// Set by the first pick and never cleared, since the state is left once that toggle
        /// completes.
        /// </summary>
        bool _toggleStarted;

        /// <summary>
        /// Async void: returns to idle only after the toggle finishes; picks made while the
        /// first is waiting are ignored.
        /// </summary>
        async void AssetSelected(AssetVM assetVm)
        {
            if (_toggleStarted)
                return;
            _toggleStarted = true;

            await ControlHeadManager.ToggleControlHead(assetVm);

            Transition(new IdleMenuState());
        }

        /// <summary>
        /// An asset qualifies only with a ControlHead value other than the empty string and the
        /// CanControlAsset right; without that right no asset qualifies.
        /// </summary>
        bool CanBeControlled(AssetVM assetVm)
        {
            return assetVm.AssetDto.ControlHead != "" && UserProfile.AccessRights.CanControlAsset;
        }

        protected override void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
            // A started toggle returns to idle itself.
            if (_toggleStarted)
                return;
            switch (button.Kind)
            {
                case MenuButtonKind.Control:
                case MenuButtonKind.Cancel:
                    Transition(new IdleMenuState());
                    break;
            }
        }
    }
}
