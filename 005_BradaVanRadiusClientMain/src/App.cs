/*
 * WPF startup for the desktop client. It allows one instance per user through a named mutex,
 * unless the named log source is debugging. It then reads the JSON config, creating it if missing,
 * starts the SSI debug server, builds the uplink and GUI controllers, and awaits the life-cycle
 * controller. When that returns, the parts are disposed and the application shuts down. The app
 * also registers itself with SSI, exposing the config path and both controllers. Any exception is
 * logged, whatever was already created is disposed, and the app exits.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Common.Ssi;
using BradaVan.Common.Ssi.Network.Server;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Main.Configuration;
using BradaVan.Radius.Client.Common.Uplink.StateWindow;
using BradaVan.Radius.Client.Main.Authentication;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Utils;
using System.Windows.Input;

namespace BradaVan.Radius.Client.Main
{
    public partial class App : ISsiObject
    {
        /// <summary>
        /// Evaluated once when the class's static state is initialized, so the flag is true only if
        /// Left Shift and both Ctrl keys are held at that moment; the setter can change it later.
        /// </summary>
        public static bool BonusEnabled
        {
            get; set;
        } = Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.RightCtrl);
        
        private static readonly string configFileName = BradaVanFolders.AppDataFileName("RadiusApp", "radiusAppConfig.json");

        private static readonly LogSource LS = LogSource.CreateDefault();
        private static readonly LogSource LS_NoMutex = LogSource.CreateNamed("RadiusClient/AllowMultiple");
        
        /// <summary>
        /// Kept in a static field so the owned mutex stays reachable for the whole process instead
        /// of going out of scope when OnStartup returns.
        /// </summary>
        private static Mutex __preventMultipleInstancesMutex;

        private SsiServer _ssiServer;
        private UplinkController _uplinkController;
        private GuiController _guiController;

        public Guid SsiObjectId { get; } = Guid.NewGuid();
        public string DisplayName => "Radius Desktop Client";

        /// <summary>
        /// The attribute is passed as a lambda, so the path is read each time the node is filled
        /// rather than copied now.
        /// </summary>
        public void FillSsiNode(ISsiNode node)
        {
            node.AddAttribute("Config File", () => configFileName);
            node.AddObject(_uplinkController);
            node.AddObject(_guiController);
        }

        /// <summary>
        /// Being async void, this returns to WPF at the first await; the app keeps running until
        /// the life-cycle task completes, and exceptions must be caught inside because nothing
        /// awaits this method.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            
            try
            {
                // Check for multiple instances
                // "Global\" means the instance checking is global, "Local\" means the
                // instance checking is per session. WPF apps don't use sessions and PSTools
                // doesn't seem to pick up the "Global\" prefix, so to make this simple we just
                // make all sessions local to the user that executed it.
                //
                __preventMultipleInstancesMutex = new Mutex(initiallyOwned: true, "Radius-App", createdNew: out var createdNew);
                // createdNew is false when another process already holds the name, for example a
                // second launch by the same user.
                if (!LS_NoMutex.IsDebugging() && !createdNew) // Force multiple instances if debugging
                {
                    MessageBox.Show("The Radius client is already running!");
                    Current.Shutdown();
                    return;
                }

                // Set log file directory to AppData/Roaming/RadiusApp/...
                Log.SetLogDirectoryToAppData("RadiusApp");

                // Start
                LS.WriteNormal("Application started.");
                
                // Read config
                var configProvider = new RadiusConfiurationProvider(configFileName);
                // A missing file is created, so false means only that the file could not be read.
                if (!configProvider.Read(out var config, createIfDoesNotExist: true))
                {
                    ErrorMessageBox.Show("Unable to read configuration file.");
                    Current.Shutdown();
                    return;
                }

                // SSI for debugging
                _ssiServer = new SsiServer(config.SsiPort, this);
                
                // Enable it by defualt.
                _ssiServer.Start();

                // Set on the config object before it is handed to UplinkController, so the session
                // built from it uses this name.
                config.UplinkController.RadiusSession.UserAgentName = "RadiusApp-Win";


                // Logon
                var logonDialogController = new LogonDialogController();

                // Controllers etc.
                _uplinkController = new UplinkController(config.UplinkController,
                    connectingStateSink: new WindowConnectingStateSink(), config.TlsEnabled);
                _guiController = new GuiController(_uplinkController, config);

                // Everything below runs only after the life cycle ends; disposal then goes in
                // reverse of creation, GUI first because it was built on the uplink controller.
                await new ApplicationLifeCycleController(config, logonDialogController, _uplinkController,
                    _guiController).Run();

                _guiController.Dispose();
                _uplinkController.Dispose();

                _ssiServer.Dispose();

                // Finalize
                Log.Destroy();
                Current.Shutdown();
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
                // Null-conditional calls because the failure may happen before any of these were
                // created.
                _guiController?.Dispose();
                _uplinkController?.Dispose();
                _ssiServer?.Dispose();
                Current.Shutdown();
            }
        }
    }
}
