using BradaVan.Common.Visual;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Color = System.Drawing.Color;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// This class provides the colors of ZalvoTor according to our corporate design (CD).
    /// </summary>
    internal static class ColorConstants
    {
        #region TextBox colors

        /// <summary> TextBox border color if just rest </summary>
        public static Color TextBoxRestBorderColor = ZalvotorColors.Gray30;
        /// <summary> TextBox border color if hovered </summary>
        public static Color TextBoxHoverBorderColor = ZalvotorColors.Gray50;
        /// <summary> TextBox border color if focused </summary>
        public static Color TextBoxFocusBorderColor = ZalvotorColors.Primary50;

        #endregion
    }
}
