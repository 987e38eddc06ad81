/*
 * View model for a cluster whose center press runs one of three paths, checked in priority order.
 * If CanSelectCenter is set, the press toggles center selection. Otherwise, if CanRename is set,
 * it raises RenameRequested and then runs the stored after-rename action. Otherwise it toggles
 * selection of all selectable members and, when CanTalkOnCenterClick is set, adds the current user
 * to the channel and presses push-to-talk; MouseUpCommand releases it. The SetAll and SetCenter
 * methods set those flags and the per-member states the paths read.
 */
using System;
using System.Linq;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Media;

namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster
{
    public class ClusterVM : ChannelWrapperVM<ClusterMemberVM>
    {
        public event EventHandler CenterSelected;

        private bool _centerIsSelected;
        public IMediaPttHandler MediaPttHandler { get; set; }
        public ClusterAppearance ClusterAppearance { get; set; } = new ClusterAppearance();
        public bool CanTalkOnCenterClick { get; set; } = true;

        public event EventHandler RenameRequested;
        private Action _afterRenameAction;

        public ClusterVM()
        {
            // Both commands are built once here, and the command parameter passed to them is not
            // used.
            MouseDownCommand = new GUIAction((c) => MouseDown(c));
            MouseUpCommand = new GUIAction((c) => MouseUp(c));
        }

        public bool UsersCanBeMoved { get; set; }

        private void MouseDown(object? c)
        {
            if (CanSelectCenter)
            {
                CenterIsSelected = !CenterIsSelected;
            }
            else if (CanRename)
            {
                RenameRequested?.Invoke(this, EventArgs.Empty);
                _afterRenameAction?.Invoke();
            }
            else
            {
                // Only members that can be selected are toggled. If any of them is unselected, all
                // become selected; otherwise all are cleared. So one press completes a partial
                // selection and the next press clears it.
                var assetWrappers = ChannelMembers.Where(x => x.AssetWrapper.CanBeSelected).ToArray();
                if (assetWrappers.Any(x => !x.AssetWrapper.Selected))
                {
                    foreach (var cm in assetWrappers)
                        cm.AssetWrapper.Selected = true;
                }
                else
                {
                    foreach (var cm in assetWrappers)
                        cm.AssetWrapper.Selected = false;
                }

                if (CanTalkOnCenterClick)
                {
                    // The current user is added with both talk and listen rights before PttDown is
                    // called on the channel's internal id. UserIdProvider is dereferenced without
                    // a check, so it must be set before this path runs.
                    ChannelRepository.AddMembers(
                        ChannelVM.Id,
                        new ChannelMember[]
                        {
                            new ChannelMember()
                            {
                                CanTalk = true,
                                CanListen = true,
                                MemberId = UserIdProvider.UserId.InternalId
                            }
                        });

                    MediaPttHandler?.PttDown(ChannelVM.Id.InternalId);
                }
            }
        }

        public GUIAction MouseDownCommand { get; }

        private void MouseUp(object? c)
        {
            // PttUp is sent on every release, whichever path MouseDown took.
            MediaPttHandler?.PttUp(ChannelVM.Id.InternalId);
        }

        public GUIAction MouseUpCommand { get; }
        public Common.Uplink.Api.Clients.IUserIdProvider UserIdProvider { get; set; }

        /// <summary>
        /// A null selector enables every member; otherwise each member's Enabled is set to the
        /// selector's result for it.
        /// </summary>
        public void SetAllEnabled(Func<ChannelMemberWrapperVM, bool> selector = null)
        {
            foreach (var cm in ChannelMembers)
                cm.AssetWrapper.Enabled = (selector?.Invoke(cm)) ?? true;
        }

        /// <summary>
        /// A null selector makes every member selectable. The one selectionAction, possibly null,
        /// replaces any earlier action on every member.
        /// </summary>
        public void SetAllSelectable(Func<ChannelMemberWrapperVM, bool> selector = null,
            Action<Common.Assets.AssetVM> selectionAction = null)
        {
            foreach (var cm in ChannelMembers)
            {
                cm.AssetWrapper.CanBeSelected = (selector?.Invoke(cm)) ?? true;
                cm.AssetWrapper.SelectionAction = selectionAction;
            }
        }

        public bool CanSelectCenter { get; set; }

        public bool CenterIsSelected
        {
            get => _centerIsSelected;
            // The setter raises PropertyChanged and CenterSelected on every assignment, even when
            // the value is unchanged.
            set
            {
                _centerIsSelected = value;
                OnPropertyChanged(nameof(CenterIsSelected));
                CenterSelected?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool CanRename { get; set; }

        public void SetCenterSelectable(Func<ChannelWrapperVM<ClusterMemberVM>, bool> selector = null)
        {
            CanSelectCenter = (selector?.Invoke(this)) ?? true;
        }

        /// <summary>
        /// The action is stored and run right after the RenameRequested handlers return on a center
        /// press.
        /// </summary>
        public void SetCenterCanRename(Action afterRenameAction, Func<ChannelWrapperVM<ClusterMemberVM>, bool> selector = null)
        {
            CanRename = (selector?.Invoke(this)) ?? true;
            _afterRenameAction = afterRenameAction;
        }
    }
}
