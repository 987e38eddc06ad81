/*
 * Wraps an inner ComboBox in a user control, exposing its selected index and item and forwarding
 * its SelectionChanged events through the SelectionChangedEH delegate, with the inner box as
 * sender. The drop-down list opens above the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BradaVan.Common.Visual.SyWPFComboBox
{
    /// <summary>
    /// Interaction logic for WPFComboBox.xaml
    /// </summary>
    public partial class WPFComboBox : UserControl
    {
        public EventHandler SelectionChangedEH;

        public WPFComboBox()
        {
            InitializeComponent();
            SelectedIndex = 0;
            // The control is its own DataContext, so bindings in its XAML resolve against its own
            // properties.
            this.DataContext = this;
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
            set { comboBox.SelectedItem = value; }
        }

        private void myCombo_Loaded(object sender, RoutedEventArgs e)
        {
            // PART_Popup is the drop-down part of the ComboBox template, so it can be found only
            // after the template is applied.
            var popup = (System.Windows.Controls.Primitives.Popup)comboBox.Template.FindName("PART_Popup", comboBox);
            popup.Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
        }


        public object[] cmbItems { get; set; }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectionChangedEH != null)
            {

                SelectionChangedEH(sender, e);
            }
        }
    }
}
