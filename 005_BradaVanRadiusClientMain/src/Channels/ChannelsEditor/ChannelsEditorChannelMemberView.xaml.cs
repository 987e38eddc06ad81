/*
 * Code-behind for a member entry in the channels editor; it only loads its XAML markup and adds no
 * behaviour of its own.
 */
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Channels.ChannelsEditor
{
    /// <summary>
    /// Логика взаимодействия для ChannelsEditorChannelMemberView.xaml
    /// </summary>
    public partial class ChannelsEditorChannelMemberView : UserControl
    {
        public ChannelsEditorChannelMemberView()
        {
            InitializeComponent();
        }
    }
}
