/*
 * Shows message dialogs by hosting a WPF control, SyMessageBoxNewCtrl, inside a WinForms form
 * through an ElementHost. The static Show overloads switch to the WPF dispatcher thread and build
 * a fresh form. They hand title, message, image name and option labels to the hosted control, then
 * return the index it reports, or -1. ShowError, ShowWarning and ShowInfo use the standard
 * MessageBox while UseDefaultMessageBox is true; otherwise they use this dialog with a single "OK"
 * option. WPF mouse handlers on the host container drag the form while a button is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using BradaVan.Common.Visual.ExtensionClasses;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Interop;

namespace BradaVan.Common.Visual
{
    public class SyMessageBoxNew : Form
    {
        /// <summary>
        /// This defaults to true, so the custom dialog is used by the
        /// ShowError/ShowWarning/ShowInfo helpers only after this is set to false; the Show
        /// overloads ignore it.
        /// </summary>
        public static bool UseDefaultMessageBox = true;
        private SyMessageBoxNew()
        {
            InitializeComponent();
            ((System.Windows.UIElement)this.elementHost2.HostContainer).MouseDown += Form1_MouseDown;
            ((System.Windows.UIElement)this.elementHost2.HostContainer).MouseMove += Form1_MouseMove;
            ((System.Windows.UIElement)this.elementHost2.HostContainer).MouseUp += Form1_MouseUp;
            ((System.Windows.UIElement)this.elementHost2.HostContainer).MouseLeave += Form1_MouseUp;
            // Choosing an option sets DialogResult to OK, which closes a dialog opened with
            // ShowDialog.
            syMessageBoxCtrl1.OptionSelected += syMessageBoxCtrl1_OptionSelected;
            MinimizeBox = false;
            MaximizeBox = false;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Runs f on the thread of the WPF Application dispatcher and returns its result. It calls
        /// f directly when already on that thread and otherwise goes through
        /// SynchronizeToGuiThread. System.Windows.Application.Current must exist, or the first line
        /// throws.
        /// </summary>
        private static int ExecuteInMainThread(Func<int> f)
        {
            if (System.Windows.Application.Current.Dispatcher.Thread == System.Threading.Thread.CurrentThread)
            {
                return f();
            }
            int res = -1;
            System.Windows.Application.Current.SynchronizeToGuiThread(() => { res = f(); });
            return res;
        }

        public static int Show(string title, string msg, string img, int defBtn, params string[] options)
        {
            return ExecuteInMainThread(() =>
            {
                SyMessageBoxNew f = new SyMessageBoxNew();
                f.syMessageBoxCtrl1.DefaultButton = defBtn;
                f.DoShow(title, msg, img, options);
                f.ShowDialog();
                // Only the OptionSelected handler sets OK, so closing the dialog any other way
                // yields -1.
                return f.DialogResult == DialogResult.OK ? f.syMessageBoxCtrl1.SelectedOption : -1;
            });
        }

        public static int Show(string title, string msg, string img, int imgWidth, int imgHeight, int defBtn, params string[] options)
        {
            return ExecuteInMainThread(() =>
            {
                SyMessageBoxNew f = new SyMessageBoxNew();
                f.syMessageBoxCtrl1.DefaultButton = defBtn;
                f.DoShow(title, msg, img, options);
                f.ShowDialog();
                return f.DialogResult == DialogResult.OK ? f.syMessageBoxCtrl1.SelectedOption : -1;
            });
        }

        public static void Show(string title, string msg, string img, Form parentForm)
        {
            ExecuteInMainThread(() =>
            {
                SyMessageBoxNew f = new SyMessageBoxNew();
                f.StartPosition = FormStartPosition.Manual;
                // Puts the form's bottom-right corner on the parent's bottom-right corner. For
                // example, a parent at (100,50) sized 800x600 and a form 423x171 give X =
                // 100+800-423 = 477 and Y = 50+600-171 = 479.
                f.Location = new Point(parentForm.Location.X + parentForm.Width - f.Width, parentForm.Location.Y + parentForm.Height - f.Height);
                f.DoShow(title, msg, img, null);
                // The form is shown modeless with no options, so this returns at once and the 0 is
                // discarded.
                f.Show();
                return 0;
            });
        }

        public static void ShowError(string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Default button 0 is the only option, "OK"; the returned index is ignored.
            Show("Error", msg, "times-circle", 0, "OK");
        }

        public static void ShowError(string title, string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Show(title, msg, "times-circle", 0, "OK");
        }

        public static void ShowWarning(string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Show("Warning", msg, "exclamation_triangle_yellow", 0, "OK");
        }

        public static void ShowWarning(string title, string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Show(title, msg, "exclamation_triangle_yellow", 0, "OK");
        }

        public static void ShowInfo(string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Show("Information", msg, "info-circle", 0, "OK");
        }

        public static void ShowInfo(string title, string msg)
        {
            if (UseDefaultMessageBox)
            {
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Show(title, msg, "info-circle", 0, "OK");
        }

        /// <summary>
        /// The options array may be null when called from the parent-anchored Show.
        /// </summary>
        private void DoShow(string title, string msg, string imgName, params string[] options)
        {
            this.syMessageBoxCtrl1.Show(title, msg, imgName, options);
        }

        void syMessageBoxCtrl1_OptionSelected(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region Move Form
        bool mouseDown;
        private Point lastLocation;
        private void Form1_MouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            mouseDown = true;
            // Stores the cursor in client coordinates at the moment of the press.
            lastLocation = this.PointToClient(Cursor.Position);
            // Capturing the mouse keeps move events coming when the pointer outruns the hosted
            // element.
            System.Windows.Input.Mouse.Capture(this.elementHost2.HostContainer);
        }
        private void Form1_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (mouseDown)
            {
                Point current = this.PointToClient(Cursor.Position);
                // The form moves by the cursor's client-space offset from the press point.
                // Pressing at client (10,10) and moving 5 px right gives client (15,10), so X
                // grows by 5. After the move the cursor is at client (10,10) again, which is why
                // lastLocation never needs updating.
                this.Location = new Point(this.Location.X - lastLocation.X + current.X, this.Location.Y - lastLocation.Y + current.Y);
                this.Update();
            }
        }
        private void Form1_MouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            mouseDown = false;
            // This handler is also wired to MouseLeave, so leaving the element ends the drag and
            // releases the capture.
            System.Windows.Input.Mouse.Capture(null);
        }

        private void Form1_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            mouseDown = false;
        }

        #endregion

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private SyMessageBoxNewCtrl syMessageBoxCtrl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The host fills the form and is bounded between 160x90 and 410x1000. The form auto-sizes
        /// with GrowAndShrink, so the dialog follows the WPF content size within those limits and
        /// stays TopMost.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.syMessageBoxCtrl1 = new BradaVan.Common.Visual.SyMessageBoxNewCtrl();
            this.SuspendLayout();
            // 
            // elementHost2
            // 
            this.elementHost2.AutoSize = true;
            this.elementHost2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost2.Location = new System.Drawing.Point(1, 0);
            this.elementHost2.MaximumSize = new System.Drawing.Size(410, 1000);
            this.elementHost2.MinimumSize = new System.Drawing.Size(160, 90);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(410, 171);
            this.elementHost2.TabIndex = 1;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.syMessageBoxCtrl1;
            // 
            // SyMessageBoxNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(423, 171);
            this.ControlBox = false;
            this.Controls.Add(this.elementHost2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyMessageBoxNew";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
