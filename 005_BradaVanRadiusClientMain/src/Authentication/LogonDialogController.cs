/*
 * Shows the logon window prefilled with the defaults and, when the user confirms, keeps the
 * entered id, password, host and port in its properties, which the caller reads after the returned
 * task gives true.
 */
using System.Threading.Tasks;

namespace BradaVan.Radius.Client.Main.Authentication
{
    internal class LogonDialogController : ILogonDialogController
    {
        public async Task<bool> GetLogonInput(string defaultUserName, string defaultPassword, string defaultHost, int defaultPort)
        {
            // Yielding first hands an unfinished task back to the caller before the modal dialog
            // blocks.
            await Task.Yield();

            var wnd = new LogonWindow { LogonId = defaultUserName, LogonPassword = defaultPassword };
            if (defaultHost != "")
            {
                wnd.Host = defaultHost;
            }

            var result = wnd.ShowDialog() == true;

            if (result)
            {
                LogonId = wnd.LogonId ?? "";
                LogonPassword = wnd.LogonPassword ?? "";
                Host = wnd.Host;
                Port = defaultPort;

                // A port after the first colon overrides defaultPort: "srv:4000" gives Host "srv"
                // and Port 4000, while "srv:x" gives Host "srv" and keeps defaultPort.
                int idx = Host.IndexOf(':');
                if (idx > -1)
                {
                    if (int.TryParse(Host.Substring(idx + 1), out int port))
                    {
                        Port = port;
                    }

                    Host = Host.Substring(0, idx);
                }
            }

            return result;
        }

        public string LogonId { get; private set; }
        public string LogonPassword { get; private set; }
        public string Host { get; private set; }
        public int Port { get; private set; }
    }
}
