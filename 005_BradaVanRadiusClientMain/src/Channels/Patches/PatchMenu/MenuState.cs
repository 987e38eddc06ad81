/*
 * Base class of the patch menu's state machine, in which every state shares one set of view
 * models. Init stores them, subscribes to the menu's button clicks and puts the cluster area and
 * asset picker into a locked baseline. Reset then clears the buttons and lets the state's
 * OnStartup add its own buttons and loosen that baseline. A subclass reacts to clicks in
 * OnMenuButtonClicked and moves on with Transition, which hands the same view models to the next
 * state and makes it the menu's CurrentState.
 */
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker;
using BradaVan.Radius.Client.Main.Channels.Patches.Cluster;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.ControlHeads;
using System;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu
{
    abstract class MenuState :  IDisposable
    {
        protected UserProfileVM UserProfile { get; private set; }

        protected PatchMenuVM PatchMenu { get; private set; }

        protected ClusterAreaVM ClusterArea { get; private set; }

        protected AssetPickerVM AssetPicker { get; private set; }

        protected IChannelRepository ChannelRepository { get; private set; }

        protected IUserIdProvider MyUserIdProvider { get; private set; }
        
        protected ControlHeadManager ControlHeadManager { get; private set; }

        /// <summary>
        /// Must run before any other member is used, since Reset and the click handler read these
        /// properties; it is called once per state, from PatchMenuVM's constructor or from
        /// Transition.
        /// </summary>
        public void Init(
            IChannelRepository channelRepository,
            PatchMenuVM patchMenu,
            ClusterAreaVM clusterArea,
            AssetPickerVM userPicker,
            UserProfileVM userProfile,
            IUserIdProvider userIdProvider,
            ControlHeadManager controlHeadManager)
        {
            UserProfile = userProfile;
            MyUserIdProvider = userIdProvider;
            ControlHeadManager = controlHeadManager;

            PatchMenu = patchMenu;
            PatchMenu.MenuButtonClicked += PatchMenu_MenuButtonClicked;

            ClusterArea = clusterArea;
            // Baseline for every state: clusters cannot be moved, member and center selection
            // predicates return false, center-click talking is off and center selections are
            // cleared; each OnStartup re-enables only what its state needs.
            ClusterArea.ClustersCanBeMoved = false;
            ClusterArea.SetEnabled(null);
            ClusterArea.SetSelectable(_ => false, null);
            ClusterArea.SetAllCanTalkOnCenterClick(false);
            ClusterArea.SetCenterSelectable(_ => false);
            ClusterArea.SetCenterCanRename(() => { }, _ => false);
            ClusterArea.ClearAllCenterSelections();

            AssetPicker = userPicker;
            AssetPicker.SetSelectable(_ => false, null);
            AssetPicker.SetEnabled(null);

            ChannelRepository = channelRepository;

            Reset();
        }

        public void Reset()
        {
            PatchMenu.Clear();
            OnStartup();
        }

        private void PatchMenu_MenuButtonClicked(object sender, EventArgs e)
        {
            OnMenuButtonClicked((PatchMenuButtonVM)sender);
        }

        protected void DeInit()
        {
            PatchMenu.MenuButtonClicked -= PatchMenu_MenuButtonClicked;
        }

        protected virtual void OnStartup()
        {
        }

        protected virtual void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
        }

        public virtual void Dispose()
        {
        }

        protected void Transition(MenuState newState)
        {
            // Unsubscribing first keeps the old state from reacting to further clicks. The new
            // state subscribes in Init, but an event's invocation list is fixed before its
            // handlers run, so it does not see the click that caused this transition.
            DeInit();
            newState.Init(
                ChannelRepository,
                PatchMenu,
                ClusterArea,
                AssetPicker,
                UserProfile,
                MyUserIdProvider,
                ControlHeadManager);
            PatchMenu.CurrentState = newState;
            this.Dispose();
        }
    }
}
