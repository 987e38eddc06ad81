/*
 * Creates and shows the main window and connects the main view model's menu events to document
 * factories and admin actions. Exit, log-off and window closing are relayed as this object's own
 * Shutdown and LogOff events. Each tab is added through AddTab, which subscribes to the tab's
 * Closed event so that closing it removes it from the docking collection. Dispose detaches the
 * window's Closed handler before closing the window, then disposes every open document. Server
 * settings and server state import and export run in async void handlers that report errors in
 * message boxes.
 */
using System;
using System.Collections.Generic;
using BradaVan.Radius.Client.Common.Admin;
using BradaVan.Radius.Client.Common.Media.Ptt;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.Main.Users;
using BradaVan.Radius.Client.Main.Devices;
using BradaVan.Radius.Client.Main.ZoneSites;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Common.Sites;
using BradaVan.Radius.Client.Main.Admin;
using System.Windows;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Main.Profiles;
using BradaVan.Radius.Client.Main.Ptt;
using System.Threading;
using Point = System.Windows.Point;

namespace BradaVan.Radius.Client.Main.GuiFramework;

internal class Gui : IDisposable, IDeviceEditorLauncher
{
    private readonly AdminService _adminService;
    private readonly ISessionProvider _sessionProvider;
    private readonly DeviceDocVMFactory _deviceDocFactory;
    private readonly MainVM _mainVm;
    private readonly MainWindow _win;
    public event EventHandler Shutdown;
    public event EventHandler LogOff;

    internal Gui(ISessionProvider sessionProvider, UserProfileVM myUserProfile, UsersDocVMFactory userDocFactory,
        DeviceDocVMFactory deviceDocFactory, ZoneSitesDocVMFactory zoneSiteDocFactory, CommandDocVMFactory commandDocFactory,
        UserProfilesDocVMFactory userProfilesDocFactory, Profile profile, 
        AdminService adminService, ISiteRepository siteRepository)
    {
        _sessionProvider = sessionProvider;
        _deviceDocFactory = deviceDocFactory;
        _adminService = adminService;
        _win = new MainWindow();
        // The main window itself is exposed as the IPttTrigger.
        GlobalCtrlSpaceTrigger = _win;
        // Appends the assembly's full version string to the window title.
        _win.Title += $" {GetType().Assembly.GetFullVersionString()}";
        _mainVm = new MainVM(sessionProvider, myUserProfile, profile, siteRepository);
        Application.Current.MainWindow = _win;
        _win.DataContext = _mainVm;
        _win.Show();
        _win.Closed += _win_Closed;
        // The factory's Create runs on every click, and AddTabIfTypeDoesntExist then does not add
        // the new document if a tab of the same type is already open.
        _mainVm.UserEditorCommandClicked += (_, _) => AddTabIfTypeDoesntExist(userDocFactory.Create());
        _mainVm.UserProfileEditorCommandClicked +=
            (_, _) => AddTabIfTypeDoesntExist(userProfilesDocFactory.Create());
        _mainVm.DeviceEditorCommandClicked += (_, _) => ShowDeviceEditor();
        _mainVm.SiteEditorCommandClicked += (_, _) => AddTabIfTypeDoesntExist(zoneSiteDocFactory.Create());
        _mainVm.CommandCommandClicked += (_, _) => AddTabIfTypeDoesntExist(commandDocFactory.Create());

        // The Exit command and closing the window both raise the same Shutdown event.
        _mainVm.ExitCommandClicked += (_,_) => Shutdown?.Invoke(this, EventArgs.Empty);
        _mainVm.LogOffCommandClicked += (_,_) => LogOff?.Invoke(this, EventArgs.Empty);
        _mainVm.SendServerStateToFileClicked += _mainVm_SendServerStateToFileClicked;
        _mainVm.LoadServerStateFromFileClicked += _mainVm_LoadServerStateFromFileClicked;
        _mainVm.ChangeServerSettingsCommandClicked += _mainVm_ChangeServerSettingsCommandClicked;
    }

    public IPttTrigger GlobalCtrlSpaceTrigger { get; }

    /// <summary>
    /// Returns the newly created view model even when an existing devices tab prevents it from
    /// being added.
    /// </summary>
    public DevicesDocVM ShowDeviceEditor()
    {
        var vm = _deviceDocFactory.Create();
        AddTabIfTypeDoesntExist(vm);
        return vm;
    }

    private void _win_Closed(object sender, EventArgs e)
    {
        Shutdown?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        // Unsubscribing first keeps the Close call below from raising Shutdown during disposal.
        _win.Closed -= _win_Closed;
        _win.Close();
        // The documents hold subscriptions on the repositories, which outlive this window.
        foreach (var doc in _mainVm.DockingManagerVM.Documents)
        {
            doc.Dispose();
        }
    }

    private async void _mainVm_ChangeServerSettingsCommandClicked(object sender, EventArgs e)
    {
        // The values array built after the dialog uses this same order, so indices 0–3 of both
        // arrays must stay aligned.
        string[] settingNames = new[] { "OUTSIDE_IP", "OUTSIDE_MASK", "OUTSIDE_GATEWAY", "LICENSE_KEY" };
        var settings = await _adminService.GetServerSettings(settingNames, CancellationToken.None);
        // A null result is treated as a failed load, and no dialog is opened.
        if (settings == null)
        {
            MessageBox.Show("Error loading settings.");
            return;
        }
        var vm = new ServerSettingsVM
        {
            OutsideIpAddress = settings[settingNames[0]] ?? "",
            OutsideNetMask = settings[settingNames[1]] ?? "",
            OutsideGateway = settings[settingNames[2]] ?? "",
            LicenseInformation = string.IsNullOrEmpty(_sessionProvider.SessionInfo.LicenseInfo) ? "(no license found)" : _sessionProvider.SessionInfo.LicenseInfo,
            License = settings[settingNames[3]] ?? ""
        };
        var win = new ServerSettingsWindow { DataContext = vm };
        var result = win.ShowDialog();
        // Only a false dialog result skips saving; any other result sends the edited values back
        // in the order of settingNames.
        if (result == false)
        {
            return;
        }
        string[] values = new[] { vm.OutsideIpAddress, vm.OutsideNetMask, vm.OutsideGateway, vm.License };
        await _adminService.SetServerSettings(settingNames, values, CancellationToken.None); 
    }

    private async void _mainVm_SendServerStateToFileClicked(object sender, string fileName)
    {
        // A non-null return is an error message, and null means the download finished.
        var errorMessage = await _adminService.DownloadServerState(fileName, null, CancellationToken.None);
        if (errorMessage != null)
        {
            MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }
        MessageBox.Show("Done.");
    }

    private async void _mainVm_LoadServerStateFromFileClicked(object sender, string fileName)
    {
        // Uploads the file with a callback that does nothing, and reconnects only when no error
        // message comes back.
        var errorMessage = await _adminService.UploadServerState(fileName, _ => {});
        if (errorMessage != null)
        {
            MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        await _adminService.Reconnect();
    }

    /// <summary>
    /// Matches on exact runtime type, so this path opens at most one tab per document class; AddTab
    /// on its own allows duplicates.
    /// </summary>
    public void AddTabIfTypeDoesntExist(DocVM docVm)
    {
        foreach (var doc in _mainVm.DockingManagerVM.Documents)
        {
            if (doc.GetType() == docVm.GetType())
            {
                return;
            }
        }
        AddTab(docVm);
    }

    public void AddTab(DocVM docVm)
    {
        _mainVm.DockingManagerVM.Documents.Add(docVm);
        // Attaching the handler here is what lets every added tab be removed when it closes.
        docVm.Closed += DocVm_Closed;
        docVm.ContentIsSelected = true;
    }

    private void DocVm_Closed(object sender, EventArgs e)
    {
        // Unsubscribes before removing, so the closed document keeps no handler pointing back at
        // this object.
        var vm = (DocVM)sender;
        vm.Closed -= DocVm_Closed;
        _mainVm.DockingManagerVM.Documents.Remove(vm);
    }
}
