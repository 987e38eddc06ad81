/*
 * A WPF user control with no behaviour beyond loading its XAML-defined layout.
 */
namespace BradaVan.Radius.Client.Main.Devices {
    
    
    /// <summary>
    /// DevicesDocView
    /// </summary>
    public partial class DevicesDocView : System.Windows.Controls.UserControl {
        
        public DevicesDocView() {
            InitializeComponent();
        }
    }
}
