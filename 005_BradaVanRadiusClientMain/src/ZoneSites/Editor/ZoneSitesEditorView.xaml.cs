using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ZoneSites.Editor
{
   /// <summary>
   /// Interaction logic for ZoneSitesEditorView.xaml
   /// </summary>
   public partial class ZoneSitesEditorView : UserControl
   {
      public ZoneSitesEditorView()
      {
         // Loads the markup; named elements are null until this returns.
         InitializeComponent();
      }
   }
}
