using System.Windows.Controls;
using BradaVan.Radius.Client.Main.Utils;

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

      /// <summary>
      /// A ListView's SelectedItems cannot be bound, so the selection is copied into the view
      /// model's collection, which enables Delete and opens the detail editor.
      /// </summary>
      private void Sites_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         ((ZoneSitesEditorVM)DataContext).SelectedItems.ApplySelectionChange(e);
      }
   }
}
