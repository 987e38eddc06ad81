using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.Users.UserEditor
{
    public partial class UserEditorView : UserControl
    {
        /// <summary>
        /// Builds only the layout from the markup; all editing behaviour comes from the bound data
        /// context.
        /// </summary>
        public UserEditorView()
        {
            InitializeComponent();
        }
    }
}
