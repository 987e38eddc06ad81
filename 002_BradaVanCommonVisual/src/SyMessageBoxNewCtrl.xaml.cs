/*
 * Fills a message box control with a title, message, optional image and one button per caption,
 * then reports which button was pressed. Show rebuilds the button row on each call, gives every
 * button the width of the widest caption, and tags each button with its index. A click stores that
 * index in SelectedOption before raising OptionSelected, so handlers read the choice from the
 * property. DefaultButton picks the default button, which also receives keyboard focus the first
 * time the control gets focus.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace BradaVan.Common.Visual
{
	/// <summary>
	/// Interaction logic for SyMessageBoxNewCtrl.xaml
	/// </summary>
	public partial class SyMessageBoxNewCtrl : UserControl, IComponentConnector
    {
		public SyMessageBoxNewCtrl()
		{
			InitializeComponent();
			// Index 0 makes the first caption the default button until the caller changes it.
			this.DefaultButton = 0;
		}

		public int SelectedOption{ get; set; }
		public int DefaultButton { get; set; }
        public event EventHandler OptionSelected;

        public void Show(string title,string msg,string imgName, params string[] options)
        {
            // A null image name also passes this test; only an empty string keeps the current
            // image.
            if (imgName != "")
            {
                ImgOption.ImageName = imgName;
                ImgOption.CropSize = "0";
			}
            TxtBlockTitle.Text = title;
            TxtBlockMessage.Text = msg;
            this.SpButtons.Children.Clear();
            if (options != null && options.Length > 0)
            {
                // Measures the caption with the most characters and adds 18 for padding; e.g. a
                // measured width of 90.7 truncates to 90 and gives 108, while any measured width
                // under 58 ends at the 75-pixel floor used below.
                int minimumWidth = (int)MeasureString(options.OrderByDescending(s => s.Length).First()).Width + 18;

                for (int i = 0; i < options.Length; i++)
                {
                    string option = options[i];
                    SyWpfButton syWpfButton = CreateButton(option, i,minimumWidth > 75? minimumWidth : 75);

                    syWpfButton.IsDefault = i == DefaultButton;
                    // The last caption is the cancel button, so Escape selects it.
                    syWpfButton.IsCancel = i == options.Length - 1;

                    this.SpButtons.Children.Add(syWpfButton);
                }
            }
        }

		private SyWpfButton CreateButton(string option,int i,int minimumWidth)
        {
            SyWpfButton syWpfButton = new SyWpfButton
            {
                Content = option,
                ButtonSize = SyWpfButton.BtnSize.Custom,
                Margin = new Thickness(0, 0, 6, 0),
                Padding = new Thickness(8, 3, 8, 3),
                Height = 23,
                Width = minimumWidth,
                FontWeight = FontWeights.DemiBold,
                Tag = i
            }; 
            syWpfButton.Click += new RoutedEventHandler(this.btn_Click);

            return syWpfButton;
		}

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.Button button = sender as System.Windows.Controls.Button;
            // The index comes from the Tag set in CreateButton.
            this.SelectedOption = (int)button.Tag;
            if (this.OptionSelected != null)
                this.OptionSelected(this, EventArgs.Empty);
        }

        private void SyMessageBoxNew_GotKeyboardFocus(
          object sender,
          KeyboardFocusChangedEventArgs e)
        {
            // Runs only while DefaultButton is a valid index, so setting it to -1 below makes the
            // focus move happen once.
            if (this.DefaultButton < 0 || this.DefaultButton >= this.SpButtons.Children.Count)
                return;
            Keyboard.Focus((IInputElement)this.SpButtons.Children[this.DefaultButton]);
            this.DefaultButton = -1;
        }

        private Size MeasureString(string candidate)
        {
            System.Windows.Media.FormattedText formattedText = new System.Windows.Media.FormattedText(candidate, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(new FontFamily("Segoe UI"), FontStyles.Normal, FontWeights.DemiBold, FontStretches.Normal), 12, Brushes.Black, new NumberSubstitution(), 1.0);
            return new Size(formattedText.Width, formattedText.Height);
        }
    }
}
