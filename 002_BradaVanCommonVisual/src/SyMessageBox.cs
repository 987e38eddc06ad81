/*
 * Shows a message, an image and a row of option buttons in a fixed dialog that hosts the WPF
 * SyMessageBoxCtrl through an ElementHost. The static Show methods create a new form and hand the
 * text, image name and options to the control. They then display it either modally or as a
 * non-modal notice. A button click in the control closes the modal dialog through OptionSelected.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    public class SyMessageBox : System.Windows.Forms.Form
    {
        SyMessageBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Setting DialogResult in this handler ends ShowDialog, so a button click is what
            // closes the modal box.
            syMessageBoxCtrl1.OptionSelected += syMessageBoxCtrl1_OptionSelected;
            this.MinimizeBox = false;
            this.MaximizeBox = false;    
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public static int Show(string title, string msg, string img, params string[] options)
        {
            var msgBox = new SyMessageBox();
            msgBox.Text = title;
            msgBox.DoShow(msg, img, options);
            msgBox.ShowDialog();
            // This is the index of the clicked button in options; closing the window without a
            // click leaves the default 0.
            return msgBox.syMessageBoxCtrl1.SelectedOption;
        }

        public static void Show(string title, string msg, string img, System.Windows.Forms.Form parentForm)
        {
            var msgBox = new SyMessageBox();
            msgBox.Text = title;
            msgBox.StartPosition = FormStartPosition.Manual;
            // Aligns the box's bottom-right corner with the parent's: a parent at (100,50) sized
            // 800x600 and a box 460x210 give (440,440).
            msgBox.Location = new System.Drawing.Point(parentForm.Location.X + parentForm.Width - msgBox.Width, parentForm.Location.Y + parentForm.Height - msgBox.Height);
            // Null options leave the control with no buttons at all.
            msgBox.DoShow(msg, img, null);
            msgBox.Show();
        }

        public static void ShowError(string title, string msg)
        {
            SyMessageBox.Show(title, msg, "box_x_red", "OK");
        }

        public static void ShowWarning(string title, string msg)
        {
            SyMessageBox.Show(title, msg, "exclamation_triangle_yellow", "OK");
        }

        private void DoShow(string msg, string imgName, params string[] options)
        {
            this.syMessageBoxCtrl1.Show(msg, imgName, options);
        }

        private void syMessageBoxCtrl1_OptionSelected(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.syMessageBoxCtrl1 = new BradaVan.Common.Visual.SyMessageBoxCtrl();
            this.SuspendLayout();
            // 
            // elementHost2
            // 
            this.elementHost2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost2.Location = new System.Drawing.Point(0, 0);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(449, 171);
            this.elementHost2.TabIndex = 1;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.syMessageBoxCtrl1;
            // 
            // SyMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 171);
            this.Controls.Add(this.elementHost2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SyMessageBox";
            this.Text = "Warning";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private SyMessageBoxCtrl syMessageBoxCtrl1;
        private IContainer components;
    }
}
