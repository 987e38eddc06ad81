/*
 * Split button that keeps a Checked flag and repaints every time the flag is set, even to the same
 * value. Its constructor reserves 50 pixels of left padding, so the content starts to the right of
 * that space.
 */
using BradaVan.Common.Visual.Images.Components;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    public class CheckToolStripSplitButton : SyImageToolStripSplitButton
    {
        #region Public Members
        public bool Checked
        {
            get => @checked;
            set
            {
                @checked = value;
                Invalidate();
            }
        }

        public CheckToolStripSplitButton()
        {
            Padding = new Padding(50, 0, 0, 0);
        }
        #endregion

        #region Private Members
        private bool @checked = false;
        #endregion
    }
}
