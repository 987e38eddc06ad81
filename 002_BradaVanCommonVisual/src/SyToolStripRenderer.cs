using System.Drawing;
using System.Windows.Forms;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// Tool strip and menu renderer in the navigation colours of ZalvotorColors: flat square
    /// backgrounds, hover and pressed highlights, no gradients.
    /// </summary>
    public class SyToolStripRenderer : ToolStripProfessionalRenderer
    {
        public SyToolStripRenderer() : base(new SyColorTable())
        {
            RoundedEdges = false;
        }

        private class SyColorTable : ProfessionalColorTable
        {
            public override Color ToolStripGradientBegin => ZalvotorColors.color_background_navigation_rest;
            public override Color ToolStripGradientMiddle => ZalvotorColors.color_background_navigation_rest;
            public override Color ToolStripGradientEnd => ZalvotorColors.color_background_navigation_rest;
            public override Color ToolStripBorder => ZalvotorColors.color_background_navigation_rest;
            public override Color ToolStripDropDownBackground => ZalvotorColors.color_background_navigation_submenu_rest;
            public override Color MenuStripGradientBegin => ZalvotorColors.color_background_navigation_rest;
            public override Color MenuStripGradientEnd => ZalvotorColors.color_background_navigation_rest;
            public override Color ImageMarginGradientBegin => ZalvotorColors.color_background_navigation_submenu_rest;
            public override Color ImageMarginGradientMiddle => ZalvotorColors.color_background_navigation_submenu_rest;
            public override Color ImageMarginGradientEnd => ZalvotorColors.color_background_navigation_submenu_rest;
            public override Color MenuBorder => ZalvotorColors.color_border_navigation_pressed;
            public override Color MenuItemBorder => ZalvotorColors.color_background_navigation_hover;
            public override Color MenuItemSelected => ZalvotorColors.color_background_navigation_hover;
            public override Color MenuItemSelectedGradientBegin => ZalvotorColors.color_background_navigation_hover;
            public override Color MenuItemSelectedGradientEnd => ZalvotorColors.color_background_navigation_hover;
            public override Color MenuItemPressedGradientBegin => ZalvotorColors.color_background_navigation_pressed;
            public override Color MenuItemPressedGradientMiddle => ZalvotorColors.color_background_navigation_pressed;
            public override Color MenuItemPressedGradientEnd => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonSelectedHighlight => ZalvotorColors.color_background_navigation_hover;
            public override Color ButtonSelectedBorder => ZalvotorColors.color_background_navigation_hover;
            public override Color ButtonSelectedGradientBegin => ZalvotorColors.color_background_navigation_hover;
            public override Color ButtonSelectedGradientMiddle => ZalvotorColors.color_background_navigation_hover;
            public override Color ButtonSelectedGradientEnd => ZalvotorColors.color_background_navigation_hover;
            public override Color ButtonPressedHighlight => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonPressedBorder => ZalvotorColors.color_border_navigation_pressed;
            public override Color ButtonPressedGradientBegin => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonPressedGradientMiddle => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonPressedGradientEnd => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonCheckedHighlight => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonCheckedGradientBegin => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonCheckedGradientMiddle => ZalvotorColors.color_background_navigation_pressed;
            public override Color ButtonCheckedGradientEnd => ZalvotorColors.color_background_navigation_pressed;
            public override Color SeparatorDark => ZalvotorColors.Gray30;
            public override Color SeparatorLight => ZalvotorColors.color_background_navigation_rest;
        }
    }
}
