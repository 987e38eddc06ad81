/*
 * View model of the main window. It exposes commands that raise events for the Gui to handle, and
 * it shows the logon site name. Each editor and server command is enabled by one access right of
 * the shared UserProfileVM, read when the command checks whether it can run. Saving and loading
 * server state only pick a file here and pass its name on through an event. The site name is
 * refreshed once at construction and again on every Loaded event of the site repository.
 */
using System;
using System.Windows.Input;
using BradaVan.Common.Visual.MVVM;
using BradaVan.Radius.Client.Common.Uplink.Api.Clients;
using BradaVan.Radius.Client.Common.Users.Profiles;
using BradaVan.Radius.Client.UpdateLoader;
using BradaVan.Radius.Client.Main.Channels;
using BradaVan.Radius.Client.Main.Profiles;
using BradaVan.Radius.Client.Common.Sites;
using System.Linq;

namespace BradaVan.Radius.Client.Main.GuiFramework
{
	public class MainVM : ViewModelBase
	{

		private readonly ISiteRepository _siteRepository;

		public MainVM(ISessionProvider sessionProvider, UserProfileVM userProfile, Profile profile, ISiteRepository siteRepository)
		{
			_siteRepository = siteRepository;
			// The site list may load after construction, so the name is recomputed when the
			// repository reports Loaded.
			_siteRepository.Loaded += (_, _) => { UpdateSiteName(); };

			this.SessionProvider = sessionProvider;
			this.UserProfile = userProfile;
			this.CommandDocAppearance = profile.CommandDocAppearance;
			this.CommandCommand = new RelayCommand(_ => FireEvent(CommandCommandClicked));
			// Each canExecute delegate reads the current rights of UserProfile rather than a copy,
			// so a profile update through ApplyLicence changes which commands are enabled.
			this.UserEditorCommand = new RelayCommand(_ => FireEvent(UserEditorCommandClicked), _ => this.UserProfile.AccessRights.CanConfigureUsers);
			this.DeviceEditorCommand = new RelayCommand(_ => FireEvent(DeviceEditorCommandClicked), _ => this.UserProfile.AccessRights.CanConfigureDevices);
			this.SiteEditorCommand = new RelayCommand(_ => FireEvent(SiteEditorCommandClicked), _ => this.UserProfile.AccessRights.CanConfigureSites);
			// The user profile editor is gated by the same right as the user editor,
			// CanConfigureUsers.
			this.UserProfileEditorCommand = new RelayCommand(_ => FireEvent(UserProfileEditorCommandClicked), _ => this.UserProfile.AccessRights.CanConfigureUsers);
			this.SaveServerStateToFileCommand = new RelayCommand(_ => this.SaveServerStateToFile(), _ => this.UserProfile.AccessRights.CanLoadSaveServerState);
			this.LoadServerStateFromFileCommand = new RelayCommand(_ => this.LoadServerStateFromFile(), _ => this.UserProfile.AccessRights.CanLoadSaveServerState);
			// Both the software update and the server settings commands depend on
			// CanPerformAppimgUpdates, the one right ApplyLicence keeps when there is no license.
			this.UpdateServerSoftwareCommand = new RelayCommand(_ => this.UpdateServerSoftware(), _ => this.UserProfile.AccessRights.CanPerformAppimgUpdates);
			this.ChangeServerSettingsCommand = new RelayCommand(_ => FireEvent(ChangeServerSettingsCommandClicked), _ => this.UserProfile.AccessRights.CanPerformAppimgUpdates);
			this.AboutCommand = new RelayCommand(_ => ShowAboutWindow());
			this.ShutdownCommand = new RelayCommand(_ => FireEvent(ExitCommandClicked));
			this.LogOffCommand = new RelayCommand(_ => FireEvent(LogOffCommandClicked));
			this.DockingManagerVM = new DockingManagerVM(profile);

			UpdateSiteName();
		}

		private void UpdateSiteName()
		{
			// A missing session, missing session info or a Usid of 0 shows "N/A". A Usid with no
			// matching site in the repository also falls back to "N/A".
			int myUsid = SessionProvider?.SessionInfo?.MyUsid ?? 0;
			if (myUsid == 0)
			{
				this.LogonSiteName = "N/A";
			}
			else
			{
				var logonSiteName = _siteRepository.Items.FirstOrDefault(x => x.SiteId == myUsid);
				this.LogonSiteName = logonSiteName?.Name ?? "N/A";
			}

			// LogonSiteName has a plain private setter, so the change is announced here by hand.
			OnPropertyChanged(nameof(LogonSiteName));
		}

		public event EventHandler CommandCommandClicked;
		public event EventHandler UserEditorCommandClicked;
		public event EventHandler DeviceEditorCommandClicked;
		public event EventHandler SiteEditorCommandClicked;
		public event EventHandler UserProfileEditorCommandClicked;
		public event EventHandler ChangeServerSettingsCommandClicked;
		public event EventHandler<String> SendServerStateToFileClicked;
		public event EventHandler<String> LoadServerStateFromFileClicked;
		public event EventHandler ExitCommandClicked;
		public event EventHandler LogOffCommandClicked;

		public DockingManagerVM DockingManagerVM { get; }
		public string LogonSiteName { get; private set; }

		public ISessionProvider SessionProvider { get; }
		public UserProfileVM UserProfile { get; }
		public CommandDocAppearance CommandDocAppearance { get; }

		public ICommand CommandCommand { get; }
		public ICommand UserEditorCommand { get; }
		public ICommand DeviceEditorCommand { get; }
		public ICommand SiteEditorCommand { get; }
		public ICommand UserProfileEditorCommand { get; }
		public ICommand AboutCommand { get; }
		public ICommand ShutdownCommand { get; }
		public ICommand LogOffCommand { get; }
		public ICommand SaveServerStateToFileCommand { get; }
		public ICommand LoadServerStateFromFileCommand { get; }
		public ICommand UpdateServerSoftwareCommand { get; }
		public ICommand ChangeServerSettingsCommand { get; }

		public void Zoom(int eDelta)
		{
			// Each wheel step of 120 adds 0.12 to the scale, so 1.0 becomes 1.12, or 0.88 for
			// -120. Nothing here clamps the value.
			DockingManagerVM.ScaleValue = DockingManagerVM.ScaleValue + eDelta/1000.0;
		}
		
		private void UpdateServerSoftware()
		{
			// The update loader window is shown modally, so this call blocks until that window
			// closes.
			new BradaVan.Radius.Client.UpdateLoader.MainWindow().ShowDialog();
		}

		private void SaveServerStateToFile()
		{
			var filename = Io.GetFileFromUserToSave(null, "rcfg", "Radius Configuration (*.rcfg)|*.rcfg");
			// An empty file name returns without raising SendServerStateToFileClicked.
			if (filename == "") return;
			this.SendServerStateToFileClicked?.Invoke(this, filename);
		}

		private void LoadServerStateFromFile()
		{
			string filename = Io.GetFileFromUserToOpen(null, "rcfg", "Radius Configuration (*.rcfg)|*.rcfg");
			// As with saving, an empty file name raises no event.
			if (filename == "") return;
			this.LoadServerStateFromFileClicked?.Invoke(this, filename);
		}

		private void ShowAboutWindow()
		{
			var aboutWindow = new About();
			aboutWindow.ShowDialog();
		}

		private void FireEvent(EventHandler eventHandler)
		{
			// With no subscribers the delegate is null, and nothing is raised.
			if (eventHandler != null)
			{
				eventHandler.Invoke(this, EventArgs.Empty);
			}
		}

		
	}
}
