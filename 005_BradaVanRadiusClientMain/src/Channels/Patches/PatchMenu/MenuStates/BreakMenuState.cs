/*
 * Lets the user pick patch members in the cluster area and then remove them. OnStartup disables
 * the asset picker and limits cluster members to those the access rights allow, and the Break
 * click removes every selected member cluster by cluster before returning to idle. Cancel returns
 * to idle without changes, and _leaving stops a second click from starting another removal or
 * transition.
 */
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Users;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster;
using System.Linq;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class BreakMenuState : MenuState
    {
        static readonly LogSource LS = LogSource.CreateDefault();

        private bool _leaving;

        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, false, false);
            PatchMenu.AddButton(MenuButtonKind.Patch, false, false);
            PatchMenu.AddButton(MenuButtonKind.Break, true, true);
            PatchMenu.AddButton(MenuButtonKind.Move, false, false);
            PatchMenu.AddButton(MenuButtonKind.Control, false, false);
            PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);

            AssetPicker.SetEnabled(_ => false);
            ClusterArea.SetEnabled(CanBeSelectedForBreak);
            ClusterArea.SetSelectable(CanBeSelectedForBreak, null);
        }

        /// <summary>
        /// Example: with CanMakeAndBreakPatches but not CanBreakPatchesOfOthers, a member is
        /// selectable only when its channel's CreatorUserId equals the user's InternalId; without
        /// CanMakeAndBreakPatches nothing is selectable.
        /// </summary>
        private bool CanBeSelectedForBreak(ChannelMemberWrapperVM arg)
        {
            if (UserProfile.AccessRights.CanMakeAndBreakPatches)
            {
                if (!UserProfile.AccessRights.CanBreakPatchesOfOthers)
                    return arg.ChannelMemberVM.ChannelVM.Dto.CreatorUserId == MyUserIdProvider.UserId.InternalId;
                else
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Async void: the idle state is entered only after all removals have been awaited, and an
        /// exception thrown during removal skips that transition. Clicks after Break or Cancel are
        /// ignored.
        /// </summary>
        protected override async void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
            if (_leaving) return;
            switch (button.Kind)
            {
                case MenuButtonKind.Break:
                    _leaving = true;
                    await RemoveSelectedFromClusters();
                    Transition(new IdleMenuState());
                    break;

                case MenuButtonKind.Cancel:
                    _leaving = true;
                    Transition(new IdleMenuState());
                    break;
            }
        }

        private async System.Threading.Tasks.Task RemoveSelectedFromClusters()
        {
            // Iterates a copy of Items so that changes to the collection during the awaits do not
            // break the enumeration; clusters are handled one at a time, in order.
            foreach (var cluster in ClusterArea.Items.Cast<ClusterVM>().ToArray())
            {
                UserId[] assetIds =
                    cluster
                        .ChannelMembers
                        .Where(x => x.AssetWrapper.Selected)
                        .Select(x => x.AssetWrapper.AssetVM.Id)
                        .ToArray();

                // Example: 3 members with all 3 selected deletes the whole channel; 2 of 3
                // selected removes those 2; none selected still calls RemoveMembers with an empty
                // array. A cluster with no members matches 0 == 0 and is deleted.
                if (assetIds.Length == cluster.ChannelMembers.Count)
                {
                    // all members will be removed, channel itself will be deleted
                    var error = await ((IGenericRepository<
                        ChannelUpdatedEventArgs,
                        ChannelVM,
                        ChannelId
                    >)ChannelRepository).Delete(cluster.ChannelVM.Id);

                    // Delete reports failure as a string; a non-empty one is logged and the loop
                    // goes on to the next cluster.
                    if (!string.IsNullOrEmpty(error)) LS.WriteError(error);
                }
                else
                {
                    await ChannelRepository.RemoveMembers(cluster.ChannelVM.Id, assetIds);
                }
            }
        }
    }
}
