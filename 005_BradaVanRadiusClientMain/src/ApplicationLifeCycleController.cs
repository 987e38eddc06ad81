using System;
using System.Threading.Tasks;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Uplink;
using BradaVan.Radius.Client.Main.Authentication;
using BradaVan.Radius.Client.Main.Configuration;
using BradaVan.Radius.Client.Main.GuiFramework;
using BradaVan.Radius.Client.Main.Utils;

namespace BradaVan.Radius.Client.Main;

/// <summary>
/// Controls the main lifecycle of the application.
/// </summary>
internal class ApplicationLifeCycleController
{
    /// <summary>
    /// Controls the main lifecycle of the application.
    /// </summary>
    /// <param name="logonDialogController">
    /// Controller for logon dialog.
    /// </param>
    /// <param name="uplinkController">
    /// The connection for the client to the server.
    /// </param>
    /// <param name="guiController">
    /// The controller for the GUI.
    /// </param>
    /// <param name="config">
    /// The client config.
    /// </param>
    internal ApplicationLifeCycleController(RadiusClientConfig config, ILogonDialogController logonDialogController,
        UplinkController uplinkController, GuiController guiController)
    {
        _config = config;
        _logonDialogController = logonDialogController;
        _uplinkController = uplinkController;
        _guiController = guiController;
    }

    /// <summary>
    /// Controls the entire lifecycle of the program.
    /// </summary>
    /// <returns>
    /// An awaitable task.
    /// </returns>
    internal async Task Run()
    {
        // Auto-logon is tried only on the first pass, so any later return to log-on shows the
        // dialog.
        bool firstTime = true;
        while (true) // NOSONAR squid:S2189
        {
            // 1. First show the login gui and wait for the user to enter the log in info
            //    We do this first to not have to display any MessageBoxes before the user has had
            //    a chance to log in, since the message box is always displayed on the primary
            //    monitor which means that we will display it on the wrong screen if the user has
            //    multiple screens and wants to use a different screen.
            //    Pre-fill with values from configuration
            string userId = _config.AutoLogonUserId;
            string password = _config.AutoLogonPassword;
            string host = _config.AutoLogonHost;
            // The dialog is pre-filled with configuration values on every pass, not with what the
            // user typed before.
            int port = _config.UplinkController.BinTcpIfClient.ServerPort;
            // Clearing firstTime here means a failed auto-logon falls back to the dialog instead
            // of retrying forever.
            if (_config.AutoLogonEnabled && firstTime)
            {
                // Auto-start is enabled, don't show dialog until fail
                firstTime = false;
            }
            else
            {
                // Open log in window
                if (!await _logonDialogController.GetLogonInput(userId, password, host, port))
                {
                    // The user cancelled the dialog, so the application ends without connecting.
                    return;
                }

                // Read what user entered in window
                userId = _logonDialogController.LogonId;
                password = _logonDialogController.LogonPassword;
                host = _logonDialogController.Host;
                port = _logonDialogController.Port;
            }

            // 2. Start the uplink (connect to and log into the server)
            if (!await _uplinkController.Start(userId, password, host, port))
            {
                // A connection failure loops back to the dialog rather than ending the
                // application.
                ErrorMessageBox.Show("Unable to connect to server: " + _uplinkController.LastError);

                // Go back to logon screen
                continue;
            }

            // 3. Run GUI
            bool shutDownRequested = true;
            // shutDownRequested starts as true, so an exception from the GUI is logged and ends
            // the application instead of returning to log-on.
            try
            {
                shutDownRequested = await _guiController.Run();
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
            }

            // 4. Close connection to server
            await _uplinkController.Stop();

            // 5. Close down or loop back to logon screen
            if (shutDownRequested)
            {
                // Otherwise the GUI asked to log off, and the loop shows the dialog again after
                // the uplink has been stopped.
                break;
            }
        }
    }

    /// <summary>
    /// The client config.
    /// </summary>
    private readonly RadiusClientConfig _config;

    /// <summary>
    /// The controller for the logon dialog.
    /// </summary>
    private readonly ILogonDialogController _logonDialogController;

    /// <summary>
    /// Log source for the <see cref="ApplicationLifeCycleController"/> class.
    /// </summary>
    private static readonly LogSource LS = LogSource.CreateDefault();

    /// <summary>
    /// The connection for the client to the server.
    /// </summary>
    private readonly UplinkController _uplinkController;

    /// <summary>
    /// The controller for the GUI.
    /// </summary>
    private readonly GuiController _guiController;
}
