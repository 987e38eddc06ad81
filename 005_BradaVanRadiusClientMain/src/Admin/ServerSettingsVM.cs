namespace BradaVan.Radius.Client.Main.Admin
{
    /// <summary>
    /// The server settings the dialog edits; LicenseInformation is shown only.
    /// </summary>
    public class ServerSettingsVM
    {
        public string OutsideIpAddress { get; set; }
        public string OutsideNetMask { get; set; }
        public string OutsideGateway { get; set; }
        public string LicenseInformation { get; set; }
        public string License { get; set; }
    }
}
