/*
 * Holds the patch menu: a cache of one button per kind, the ordered list of buttons currently
 * shown, and the current MenuState. Every cached button's Clicked is forwarded through
 * MenuButtonClicked with the button as sender, which the current state casts back to read its
 * kind. States rebuild the shown list through Clear and AddButton, and HandleSiteChange re-runs
 * the current state's startup.
 */
using BradaVan.Common.Visual.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.ControlHeads;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    public class PatchMenuVM : ViewModelBase
    {
        public event EventHandler MenuButtonClicked;

        public ObservableCollection<PatchMenuButtonVM> MenuButtons { get; } = new ObservableCollection<PatchMenuButtonVM>();
        /// <summary>
        /// Keyed by kind; the same instance is reused whenever a state adds that kind, so its flags
        /// are overwritten on each add.
        /// </summary>
        private readonly Dictionary<MenuButtonKind, PatchMenuButtonVM> _allButtons = new Dictionary<MenuButtonKind, PatchMenuButtonVM>(20);
        private readonly ControlHeadManager _controlHeadManager;

        public PatchMenuVM(
            IChannelRepository channelRepository,
            ClusterAreaVM clusterAreaVM,
            AssetPickerVM assetPickerVM,
            UserProfileVM userProfile,
            ISessionProvider sessionProvider,
            ControlHeadManager controlHeadManager)
        {
            _controlHeadManager = controlHeadManager;
            // Must be set before the idle state is initialised, because Init calls OnStartup,
            // which calls AddButton and reads UserProfile.AccessRights.
            UserProfile = userProfile;
            CacheMenuButton(MenuButtonKind.Alert, "Alert");
            CacheMenuButton(MenuButtonKind.Blank, "Blank");
            CacheMenuButton(MenuButtonKind.Break, "Break");
            CacheMenuButton(MenuButtonKind.Cancel, "Cancel");
            CacheMenuButton(MenuButtonKind.Config, "Config");
            CacheMenuButton(MenuButtonKind.Control, "Control");
            CacheMenuButton(MenuButtonKind.Listen, "Listen");
            CacheMenuButton(MenuButtonKind.Message, "Message");
            CacheMenuButton(MenuButtonKind.Move, "Move");
            CacheMenuButton(MenuButtonKind.Patch, "Patch");

            // Starts in the idle state; later states are installed by MenuState.Transition.
            CurrentState = new MenuStates.IdleMenuState();
            CurrentState.Init(channelRepository, this, clusterAreaVM, assetPickerVM, userProfile, sessionProvider, controlHeadManager);
        }

        public void DeselectAll()
        {
            foreach (var btn in MenuButtons)
                btn.Selected = false;
        }

        public void Clear()
        {
            MenuButtons.Clear();
        }

        /// <summary>
        /// Silently skips a kind the user's rights forbid: without CanMakeAndBreakPatches neither
        /// Patch nor Break appears, and Listen needs at least one of the two monitoring rights.
        /// </summary>
        public void AddButton(MenuButtonKind kind, bool canClick, bool selected)
        {
            switch(kind)
            {
                case MenuButtonKind.Patch:
                    if (!UserProfile.AccessRights.CanMakeAndBreakPatches)
                        return;

                    break;
                case MenuButtonKind.Break:
                    if (!UserProfile.AccessRights.CanMakeAndBreakPatches)
                        return;

                    break;

                case MenuButtonKind.Listen:
                    if (!UserProfile.AccessRights.CanMonitorDevices && !UserProfile.AccessRights.CanMonitorUsers)
                        return;
                    
                    break;

                case MenuButtonKind.Move:
                    if (!UserProfile.AccessRights.CanArrangeScreen)
                        return;

                    break;
                case MenuButtonKind.Control:
                    if (!UserProfile.AccessRights.CanControlAsset)
                        return;
                    break;
            }

            // A kind whose underlying value is zero gets a new Blank button with an empty label on
            // each call; any other kind must be one of the ten cached here, or the dictionary
            // lookup throws KeyNotFoundException.
            var button = (kind == 0) ? CreateMenuButton(MenuButtonKind.Blank, "") : _allButtons[kind];
            button.Selected = selected;
            button.Enabled = canClick;
            MenuButtons.Add(button);
        }


        private void CacheMenuButton(MenuButtonKind kind, string label)
        {
            _allButtons.Add(kind, CreateMenuButton(kind, label));
        }
        private PatchMenuButtonVM CreateMenuButton(MenuButtonKind kind, string label)
        {
            PatchMenuButtonVM button = new PatchMenuButtonVM(kind, label);
            button.Clicked += Btn_Clicked;
            return button;
        }

        private void Btn_Clicked(object sender, EventArgs e)
        {
            MenuButtonClicked?.Invoke(sender, e);
        }

        internal MenuState CurrentState { get; set; }

        public UserProfileVM UserProfile { get; }

        /// <summary>
        /// Clears and re-adds the current state's buttons through OnStartup; Init is not repeated,
        /// so the cluster and picker baseline it sets is not reapplied.
        /// </summary>
        public void HandleSiteChange()
        {
            CurrentState.Reset();
        }
    }
}
