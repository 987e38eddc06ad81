/*
 * Returns a text box's text and, when it is empty, tints the box pale red, shows an error message
 * and restores the saved back colour on the next click of the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradaVan.Common.Visual.ExtensionClasses
{
    public static class TextBoxExtensions
    {
        public static string GetRequiredValue(this TextBox txtBox, string message, string caption = "Missing Value")
        {
            // The text is returned even when empty, so callers still decide whether to continue.
            var tempValue = txtBox.Text;
            if (string.IsNullOrEmpty(txtBox.Text))
            {
                txtBox.Tag = txtBox.BackColor;
                txtBox.BackColor = System.Drawing.ColorTranslator.FromHtml("#f8d0d0");
                txtBox.Click += TxtBox_Click;
                SyMessageBoxNew.ShowError(caption, message);
            }
            return tempValue;
        }

        private static void TxtBox_Click(object sender, EventArgs e)
        {
            var txtBox = (TextBox)sender;
            // Tag must still hold the Color saved by GetRequiredValue; if something else replaced
            // it, this cast throws.
            txtBox.BackColor = (Color)txtBox.Tag;
            txtBox.Click -= TxtBox_Click;
        }
    }
}
