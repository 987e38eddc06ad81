/*
 * Builds the tabbed configuration editor for one device. Reset loads the raw configuration items
 * into the shared Cis store, then turns each item whose type id is 7 into a tab page through
 * CreateGroupVM, and every page receives that same Cis instance. Change notifications from Cis and
 * from each page are passed on as this object's single Modified event. Reset keeps the previously
 * selected tab by matching its header, then falls back to the default header and then to the first
 * page. BeforeSave should run before the Cis contents are read for saving, so that each page's
 * BeforeSave hook runs first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.General;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.Buffering;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.Vox;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.VoipDevice;

namespace BradaVan.Radius.Client.Main.Devices.Editor
{
    public class CfgItemsVM : ViewModelBase
    {
        public event EventHandler Modified;

        /// <summary>
        /// One store is shared by every page and lives as long as this view model. Reset reloads it
        /// rather than replacing it, so the Modified subscription made in the constructor stays
        /// attached.
        /// </summary>
        internal Cis Cis { get; } = new Cis();
        private readonly IChannelRepository _channelRepository;
        private readonly ISessionProvider _sessionProvider;
        /// <summary>
        /// Header of the page to select when no tab was selected before a Reset.
        /// </summary>
        private String DefaultTabPageName = "Configuration";
        public ObservableCollection<CfgItemsGroupVM> CfgItemsTabPages { get; } = new ObservableCollection<CfgItemsGroupVM>();

        private CfgItemsGroupVM _selectedTabPage;
        internal CfgItemsVM(IChannelRepository channelRepository, ISessionProvider sessionProvider)
        {
            _channelRepository = channelRepository;
            _sessionProvider = sessionProvider;

            Cis.Modified += delegate
            {
                Modified?.Invoke(this, EventArgs.Empty);
            };
        }

        public void Reset(IEnumerable<CfgItem> citems)
        {
            // Materialized once, so the input is enumerated a single time and both the store load
            // and the group scan see the same items.
            var CisList = citems.ToArray();
            Cis.Load(CisList.ToArray());

            // Captured before the pages are cleared, because the old page object is thrown away;
            // only its header is carried over and matched against the rebuilt pages.
            var selectedTabPageName = SelectedTabPage?.Header;

            CfgItemsTabPages.Clear();

            // Only items with type id 7 produce pages, and each one's group id picks the page
            // kind.
            var cisGrups = CisList.Where(x => Ciid.GetTypeId(x) == 7);
            foreach (var cisGrup in cisGrups)
            {
                var newGroup = CreateGroupVM(cisGrup);
                // Group ids with no page type yield null and are skipped, so those groups get no
                // tab.
                if (newGroup != null)
                {
                    newGroup.Modified += delegate { Modified?.Invoke(this, EventArgs.Empty); };
                    CfgItemsTabPages.Add(newGroup);
                }
            }

            if (selectedTabPageName != null)
            {
                SelectedTabPage = CfgItemsTabPages.FirstOrDefault(x => x.Header == selectedTabPageName);
            }
            else
            {
                SelectedTabPage = CfgItemsTabPages.FirstOrDefault(x => x.Header == DefaultTabPageName);
            }
            // Covers a remembered or default header that no rebuilt page carries; with no pages at
            // all, the selection stays null.
            if (SelectedTabPage == null && CfgItemsTabPages.Count > 0)
            {
                SelectedTabPage = CfgItemsTabPages[0];
            }
        }

        private CfgItemsGroupVM CreateGroupVM(CfgItem showGroupCi)
        {
            // Example: an item with group id 3 yields a CrewStationGroupVM, the only page that
            // also gets the channel repository and session provider.
            switch (Ciid.GetGroupId(showGroupCi))
            {
                case 1:
                    return new GeneralGroupVM(Cis);
                case 6:
                    return new BufferingGroupVM(Cis);
                case 2:
                    return new VoxGroupVM(Cis);
                case 3:
                    return new CrewStationGroupVM(Cis,_channelRepository,_sessionProvider);
                case 5:
                    return new VoipDeviceGroupVM(Cis);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives every page its BeforeSave call; DeviceEditorVM.Apply calls this before copying
        /// Cis.All into the device.
        /// </summary>
        public void BeforeSave()
        {
            foreach (var cfgPage in CfgItemsTabPages)
            {
                cfgPage.BeforeSave();
            }
        }

        public CfgItemsGroupVM SelectedTabPage
        {
            get => _selectedTabPage;
            set
            {
                _selectedTabPage = value;
                OnPropertyChanged(nameof(SelectedTabPage));
            }
        }
    }
}
