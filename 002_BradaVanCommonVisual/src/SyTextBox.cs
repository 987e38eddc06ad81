/*
 * Draws a one-pixel rectangle over the text box frame after each non-client paint while focused
 * and bordered, colored from ZalvotorColors by Enabled state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BradaVan.Common.Visual
{
    [DebuggerStepThrough]
    public class SyTextBox : TextBox
    {
        public SyTextBox() : base()
        {
        }

        // WM_NCPAINT = 133
        private const int WM_NCPAINT = 0x85;

        [DllImport("user32")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        protected override void WndProc(ref Message m)
        {
            // Base paint runs first so the rectangle lands over the default border.
            base.WndProc(ref m);
            if (m.Msg == WM_NCPAINT && Focused && this.BorderStyle != BorderStyle.None)
            {
                // The window DC spans the non-client border, unlike the client DC; it is released
                // after drawing.
                IntPtr hdc = GetWindowDC(Handle);
                using (Graphics g = Graphics.FromHdc(hdc))
                using (Pen p = new Pen(Enabled ? ZalvotorColors.color_border_combobox_rest : ZalvotorColors.color_border_combobox_disabled))
                {
                    g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                }
                ReleaseDC(Handle, hdc);
            }
        }
    }
}
