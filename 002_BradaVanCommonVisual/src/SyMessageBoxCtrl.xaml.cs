/*
 * Fills the message control with text, an optional image and one button per option, and reports
 * which button was clicked through SelectedOption and the OptionSelected event.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// Interaction logic for SyMessageBoxCtrl.xaml
    /// </summary>
    public partial class SyMessageBoxCtrl : UserControl
    {
        public SyMessageBoxCtrl()
        {
            InitializeComponent();
        }

        public event System.EventHandler OptionSelected;

        public int SelectedOption { get; set; }

        public void Show(string msg, string imgName, params string[] options)
        {
            // An empty name keeps the image the control already shows.
            if (imgName != "")
            {
                ImgOption.ImageName = imgName;
            }
            TxtBlockMessage.Text = msg;
            // Clearing first keeps buttons from an earlier call from piling up.
            SpButtons.Children.Clear();
            if (options != null)
            {
                var i = 0;
                foreach (var option in options)
                {
                    // The position in options becomes the button's Tag, so for "Yes", "No" the
                    // second button carries 1.
                    SpButtons.Children.Add(this.CreateButton(option, i));
                    i++;
                }
            }
        }

        private Button CreateButton(string option, int i)
        {
            var btn = new Button
            {
                Content = option,
                Margin = new Thickness(0,0,10,0),
                Padding = new Thickness(8,3,8,3),
                Height = 23,
                MinWidth = 75,
                Style = (Style)Application.Current.Resources["SyButton"],
                Tag = i
            };
            btn.FontWeight = FontWeights.DemiBold;
            btn.Click += btn_Click;
            return btn;
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            // SelectedOption is set before the event is raised, so handlers such as the dialog's
            // can read it.
            this.SelectedOption = (int)btn.Tag;
            if (this.OptionSelected != null)
            {
                this.OptionSelected(this, EventArgs.Empty);
            }
        }
    }
}
