namespace BradaVan.Radius.Client.Main.Channels.Patches.AssetPicker
{
    /// <summary>
    /// Interaction logic for AssetPickerView.xaml
    /// </summary>
    public partial class AssetPickerView
    {
        /// <summary>
        /// Only loads the XAML; this view holds no logic of its own.
        /// </summary>
        public AssetPickerView()
        {
            InitializeComponent();
        }
    }
}
