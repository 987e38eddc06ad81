/*
 * Tool strip that paints its items with a SyToolStripRenderer assigned at construction.
 */
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    public class SyToolStrip : ToolStrip
    {
        #region Constructor

        public SyToolStrip() : base() 
        {
            Renderer = new SyToolStripRenderer();
        }

        #endregion
    }
}
