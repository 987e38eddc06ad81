/*
 * Renders the split button's drop-down menu by drawing the inherited border and then a solid
 * outline in the combobox border color.
 */
using BradaVan.Common.Visual;
using System.Windows.Forms;

namespace BradaVan.Global.Tools
{
    public class SplitButtonRenderer : SyToolStripRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);
            ControlPaint.DrawBorder(e.Graphics, e.AffectedBounds, ZalvotorColors.color_border_combobox_rest, ButtonBorderStyle.Solid);
        }
    }
}
