using System.Windows;

namespace BradaVan.Radius.Client.Main.Authentication
{
    /// <summary>
    /// Asks for host[:port], user and password. Host starts with the dialog's own default when the
    /// caller sets none.
    /// </summary>
    public partial class LogonWindow
    {
        public LogonWindow()
        {
            InitializeComponent();
            DataContext = this;
            Loaded += (_, _) =>
            {
                PasswordBox.Password = LogonPassword ?? "";
                UserBox.Focus();
            };
        }

        public string LogonId { get; set; }
        public string LogonPassword { get; set; }
        public string Host { get; set; } = "localhost";

        private void PasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            LogonPassword = PasswordBox.Password;
        }

        private void LogOn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
