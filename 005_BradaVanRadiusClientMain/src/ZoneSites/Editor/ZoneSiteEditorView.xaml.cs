/*
 * Code-behind for the zone site editor control; its constructor only loads the layout defined in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Radius.Client.Main.ZoneSites.Editor
{
   /// <summary>
   /// Interaction logic for ZoneSiteEditorView.xaml
   /// </summary>
   public partial class ZoneSiteEditorView : UserControl
   {
      public ZoneSiteEditorView()
      {
         InitializeComponent();
      }
   }
}
