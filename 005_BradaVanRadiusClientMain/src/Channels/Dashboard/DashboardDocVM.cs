/*
 * Document view model for the dashboard that holds the raw item collection and exposes a sorted,
 * filtered view of it for binding. The view sorts live, ascending, on the property named
 * SortIndex. It hides items whose VisibilityIsAuthorized returns false. Any property change on the
 * user profile refreshes the view so visibility is rechecked, and Dispose unhooks that handler.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using JetBrains.Annotations;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Common.Users.Profiles;

namespace BradaVan.Radius.Client.Main.Channels.Dashboard
{
    public class DashboardDocVM : DocVM
    {
        private readonly UserProfileVM _userProfile;

        public DashboardAppearance Appearance { get; }
        public ObservableCollection<DashboardItemVM> DashboardItemCollection { get; } = new ObservableCollection<DashboardItemVM>();
        public ObservableCollection<ChannelEditor.ChannelEditorVM> ChannelEditorsCollection { get; } = new ObservableCollection<ChannelEditor.ChannelEditorVM>();

        public DashboardDocVM(DashboardAppearance appearance, [NotNull] UserProfileVM userProfile)
        {
            _userProfile = userProfile ?? throw new ArgumentNullException(nameof(userProfile));
            Appearance = appearance;
            Title = "Dashboard";

            // The filter casts with as, so an object that is not a DashboardItemVM becomes null
            // and is hidden.
            DashboardItems = new ListCollectionView(DashboardItemCollection)
            {
                IsLiveSorting = true,
                Filter = obj => FilterFunction(obj as DashboardItemVM)
            };
            DashboardItems.SortDescriptions.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));

            userProfile.PropertyChanged += UserProfile_PropertyChanged;
        }
        
        public override void Dispose()
        {
            _userProfile.PropertyChanged -= UserProfile_PropertyChanged;
            base.Dispose();
        }
        
        /// <summary>
        /// Refresh re-runs the filter and sort over every item, whichever profile property changed.
        /// </summary>
        private void UserProfile_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DashboardItems.Refresh();
        }
        
        private bool FilterFunction(DashboardItemVM dashboardItem)
        {
            if(dashboardItem == null)
                return false;

            return dashboardItem.VisibilityIsAuthorized();
        }

        public ListCollectionView DashboardItems { get; }
        
        /// <summary>
        /// Calls only Refresh, which reapplies the sort description and the authorization filter.
        /// </summary>
        public void Sort()
        {
            DashboardItems.Refresh();
        }
    }
}
