using System.Windows;

namespace BradaVan.Radius.Client.Main.Admin
{
    /// <summary>
    /// Edits a ServerSettingsVM given as DataContext; OK closes with true.
    /// </summary>
    public partial class ServerSettingsWindow
    {
        public ServerSettingsWindow()
        {
            InitializeComponent();
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
