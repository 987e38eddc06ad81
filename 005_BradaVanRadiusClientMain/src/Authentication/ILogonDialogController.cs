using System.Threading.Tasks;

namespace BradaVan.Radius.Client.Main.Authentication
{
    /// <summary>
    /// Asks the operator for the logon input; the properties hold what was entered after a
    /// confirmed dialog.
    /// </summary>
    internal interface ILogonDialogController
    {
        Task<bool> GetLogonInput(string defaultUserName, string defaultPassword, string defaultHost, int defaultPort);
        string LogonId { get; }
        string LogonPassword { get; }
        string Host { get; }
        int Port { get; }
    }
}
