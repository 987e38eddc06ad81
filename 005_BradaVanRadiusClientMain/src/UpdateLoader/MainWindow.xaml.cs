using System;
using System.IO;
using System.Text;
using System.Windows;
using BradaVan.Global.Tools;
using BradaVan.Radius.Client.Common.Admin;
using BradaVan.Radius.Client.Common.Uplink;
using Microsoft.Win32;

namespace BradaVan.Radius.Client.UpdateLoader
{
    /// <summary>
    /// Uploads a firmware file to a server over a connection of its own: it logs on with what is
    /// entered here, runs the update through an AdminService and logs off again.
    /// </summary>
    public partial class MainWindow
    {
        private static readonly LogSource LS = LogSource.CreateDefault();
        private const int DefaultPort = 7467;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Browse_OnClick(object sender, RoutedEventArgs e)
        {
            var dlg = new OpenFileDialog();
            if (dlg.ShowDialog(this) == true)
                FileBox.Text = dlg.FileName;
        }

        private void Log(string text)
        {
            Dispatcher.Invoke(() => LogBox.AppendText(text + Environment.NewLine));
        }

        private async void Update_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateButton.IsEnabled = false;
            var hostAndPort = HostBox.Text.Split(':');
            var port = hostAndPort.Length > 1 && int.TryParse(hostAndPort[1], out var p) ? p : DefaultPort;
            var uplink = new UplinkController(new UplinkControllerConfig(), new NullConnectingStateSink(), false);
            try
            {
                Log($"Connecting to {hostAndPort[0]}:{port}...");
                if (!await uplink.Start(UserBox.Text, PasswordBox.Password, hostAndPort[0], port))
                {
                    Log("Unable to connect to server: " + uplink.LastError);
                    return;
                }
                using var adminService = new AdminService(uplink.Session);
                Action<int> progress = x => Dispatcher.Invoke(() => Progress.Value = x);
                // A file in the block format ("RADIUSFWA" header) is pushed block by block; any
                // other file goes as an upload of its header and body.
                var ident = new byte[9];
                using (var fs = File.OpenRead(FileBox.Text))
                    fs.Read(ident, 0, ident.Length);
                if (Encoding.ASCII.GetString(ident) == "RADIUSFWA")
                    await adminService.PushFirmwareUpdate(uplink.Session, Log, progress, FileBox.Text);
                else
                    await adminService.UploadFirmwareFile(Log, progress, FileBox.Text);
            }
            catch (Exception ex)
            {
                LS.WriteException(ex);
                Log("Error: " + ex.Message);
            }
            finally
            {
                await uplink.Stop();
                uplink.Dispose();
                UpdateButton.IsEnabled = true;
            }
        }
    }
}
