using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Brush = System.Windows.Media.Brush;

namespace BradaVan.Common.Visual
{
    /// <summary>
    /// This class provides the colors of ZalvoTor according to our corporate design (CD).
    /// </summary>
    public static class ZalvotorColors
    {
        #region Basic colors
        /// <summary> 10% grey </summary>
        public static Color Gray10 = ColorTranslator.FromHtml("#F4F4F4");
        /// <summary> 20% grey </summary>
        public static Color Gray20 = ColorTranslator.FromHtml("#E0E0E0");
        /// <summary> 30% grey </summary>
        public static Color Gray30 = ColorTranslator.FromHtml("#C6C6C6");
        /// <summary> 40% grey </summary>
        public static Color Gray40 = ColorTranslator.FromHtml("#A8A8A8");
        /// <summary> 50% grey </summary>
        public static Color Gray50 = ColorTranslator.FromHtml("#8D8D8D");
        /// <summary> 60% grey </summary>
        public static Color Gray60 = ColorTranslator.FromHtml("#6F6F6F");
        /// <summary> 70% grey </summary>
        public static Color Gray70 = ColorTranslator.FromHtml("#525252");
        /// <summary> 100% grey </summary>
        public static Color Gray100 = ColorTranslator.FromHtml("#161616");

        /// <summary> primary 00 color </summary>
        public static Color Primary00 = ColorTranslator.FromHtml("#FF8DA6B9");
        /// <summary> primary 10 color </summary>
        public static Color Primary10 = ColorTranslator.FromHtml("#FF7696AB");
        /// <summary> primary 30 color </summary>
        public static Color Primary30 = ColorTranslator.FromHtml("#FF49708F");
        /// <summary> primary 40 color </summary>
        public static Color Primary40 = ColorTranslator.FromHtml("#FF325E81");
        /// <summary> primary 50 color </summary>
        public static Color Primary50 = ColorTranslator.FromHtml("#FF1B4C73");
        /// <summary> primary 80 color </summary>
        public static Color Primary80 = ColorTranslator.FromHtml("#FF133551");
        /// <summary> primary 90 color </summary>
        public static Color Primary90 = ColorTranslator.FromHtml("#FF102E45");

        /// <summary> secondary 00 color </summary>
        public static Color Secondary00 = ColorTranslator.FromHtml("#DDE4EA");
        /// <summary> secondary 10 color </summary>
        public static Color Secondary10 = ColorTranslator.FromHtml("#D6DFE6");
        /// <summary> secondary 20 color </summary>
        public static Color Secondary20 = ColorTranslator.FromHtml("#CFD9E2");
        /// <summary> secondary 30 color </summary>
        public static Color Secondary30 = ColorTranslator.FromHtml("#C9D4DD");
        /// <summary> secondary 40 color </summary>
        public static Color Secondary40 = ColorTranslator.FromHtml("#C2CED9");
        /// <summary> secondary 50 color </summary>
        public static Color Secondary50 = ColorTranslator.FromHtml("#BBC9D5");
        /// <summary> secondary 60 color </summary>
        public static Color Secondary60 = ColorTranslator.FromHtml("#A8B5C0");
        /// <summary> secondary 70 color </summary>
        public static Color Secondary70 = ColorTranslator.FromHtml("#96A1AA");
        /// <summary> secondary 80 color </summary>
        public static Color Secondary80 = ColorTranslator.FromHtml("#838D85");
        /// <summary> secondary 90 color </summary>
        public static Color Secondary90 = ColorTranslator.FromHtml("#707980");
        /// <summary> secondary 100 color </summary>
        public static Color Secondary100 = ColorTranslator.FromHtml("#5E656B");

        /// <summary> complimentary 10 color </summary>
        public static Color Complimentary10 = ColorTranslator.FromHtml("#93C5D9");
        /// <summary> complimentary 20 color </summary>
        public static Color Complimentary20 = ColorTranslator.FromHtml("#81BBD2");
        /// <summary> complimentary 30 color </summary>
        public static Color Complimentary30 = ColorTranslator.FromHtml("#6FB1CC");
        /// <summary> complimentary 50 color </summary>
        public static Color Complimentary50 = ColorTranslator.FromHtml("#4B9EBF");
        /// <summary> complimentary 70 color </summary>
        public static Color Complimentary70 = ColorTranslator.FromHtml("#3C7E99");

        /// <summary>
        /// Brand color used only for the minimize state. Unlike the greys above, it has no shade
        /// step.
        /// </summary>
        public static Color MinimizeRed = ColorTranslator.FromHtml("#EC130E");
        #endregion

        #region Control colors
        /// <summary> disabled background</summary>
        public static Color color_background_disabled = ColorTranslator.FromHtml("#F0F0F0");
        /// <summary> disabled text</summary>
        public static Color color_text_disabled = Gray40;
        #endregion

        #region Splitter colors

        /// <summary> splitter rest color </summary>
        public static Color color_background_splitter_rest = Gray20;

        #endregion

        #region Navigation colors
        /// <summary> navigation rest </summary>
        public static Color color_background_navigation_rest = Secondary10;
        /// <summary> navigation with an active submenu rest </summary>
        public static Color color_background_navigation_submenu_rest = Secondary00;
        /// <summary> navigation hover </summary>
        public static Color color_background_navigation_hover = Secondary60;
        /// <summary> navigation pressed </summary>
        public static Color color_background_navigation_pressed = Primary00;
        /// <summary> navigation border when pressed </summary>
        public static Color color_border_navigation_pressed = Primary50;

        #endregion

        #region ComboBox colors
        /// <summary> combox background closed rest </summary>
        public static Color color_background_combobox_closed_rest = Color.White;
        /// <summary> combox background open rest </summary>
        public static Color color_background_combobox_open_rest = Color.White;
        /// <summary> combox background focus </summary>
        public static Color color_background_combobox_focus = Complimentary10;
        /// <summary> combox background pressed </summary>
        public static Color color_background_combobox_pressed = Complimentary10;
        /// <summary> combox background pressed+hover </summary>
        public static Color color_background_combobox_pressed_hover = Complimentary30;
        /// <summary> combox background open hover </summary>
        public static Color color_background_combobox_hover = Gray20;
        /// <summary> combox background disabled </summary>
        public static Color color_background_combobox_disabled = color_background_disabled;
        /// <summary> combox background readonly </summary>
        public static Color color_background_combobox_readonly = Color.White;
        /// <summary> combox border rest </summary>
        public static Color color_border_combobox_rest = Gray20;
        /// <summary> combox border hover </summary>
        public static Color color_border_combobox_hover = Gray60;
        /// <summary> combox border disabled </summary>
        public static Color color_border_combobox_disabled = Gray40;
        #endregion

        #region OTComboBox colors
        /// <summary> otcombox background</summary>
        public static Color color_background_otcombobox_rest = Color.White;
        /// <summary> otcombox background with mouse over it </summary>
        public static Color color_background_otcombobox_hover = Gray20;
        #endregion

        #region Button colors
        #region Primary Buttons
        /// <summary> primary button rest color </summary>
        public static Color color_background_button_primary_rest = Primary50;
        /// <summary> primary button hover color </summary>
        public static Color color_background_button_primary_hover = Primary80;
        /// <summary> primary button focus color </summary>
        public static Color color_background_button_primary_focus = Primary50;
        /// <summary> primary button pressed color </summary>
        public static Color color_background_button_primary_pressed = Primary90;
        /// <summary> primary button disabled color </summary>
        public static Color color_background_button_primary_disabled = Gray30;

        /// <summary>
        /// Primary buttons have no visible border except in focus, where black marks keyboard focus
        /// against the Primary50 fill.
        /// </summary>
        public static Color color_border_button_primary_rest = Color.Transparent;
        public static Color color_border_button_primary_hover = Color.Transparent;
        public static Color color_border_button_primary_focus = Color.Black;
        public static Color color_border_button_primary_pressed = Color.Transparent;
        public static Color color_border_button_primary_disabled = Color.Transparent;

        /// <summary>
        /// White text on Primary50, 80 and 90 matches what ContrastColor returns for those fills.
        /// </summary>
        public static Color color_text_button_primary_rest = Color.White;
        public static Color color_text_button_primary_hover = Color.White;
        public static Color color_text_button_primary_focus = Color.White;
        public static Color color_text_button_primary_pressed = Color.White;
        /// <summary>
        /// Disabled text is Gray60 on the Gray30 fill, a darker grey on a lighter one.
        /// </summary>
        public static Color color_text_button_primary_disabled = Gray60;
        #endregion

        #region Secondary Buttons
        /// <summary> secondary button rest color </summary>
        public static Color color_background_button_secondary_rest = Secondary50;
        /// <summary> secondary button hover color </summary>
        public static Color color_background_button_secondary_hover = Secondary60;
        /// <summary> secondary button focus color </summary>
        public static Color color_background_button_secondary_focus = Secondary50;
        /// <summary> secondary button pressed color </summary>
        public static Color color_background_button_secondary_pressed = Secondary70;
        /// <summary> secondary button disabled color </summary>
        public static Color color_background_button_secondary_disabled = Gray30;

        /// <summary>
        /// Only the rest state draws a border, Secondary70, one step darker than its Secondary50
        /// fill. Hover and pressed drop it because their darker fills already stand out.
        /// </summary>
        public static Color color_border_button_secondary_rest = Secondary70;
        public static Color color_border_button_secondary_hover = Color.Transparent;
        /// <summary>
        /// Black marks focus, as it does on every button kind.
        /// </summary>
        public static Color color_border_button_secondary_focus = Color.Black;
        public static Color color_border_button_secondary_pressed = Color.Transparent;
        public static Color color_border_button_secondary_disabled = Color.Transparent;

        /// <summary>
        /// Black text matches ContrastColor for the light secondary fills.
        /// </summary>
        public static Color color_text_button_secondary_rest = Color.Black;
        public static Color color_text_button_secondary_hover = Color.Black;
        public static Color color_text_button_secondary_focus = Color.Black;
        public static Color color_text_button_secondary_pressed = Color.Black;
        /// <summary>
        /// Same disabled text grey as the primary buttons, for a consistent disabled look.
        /// </summary>
        public static Color color_text_button_secondary_disabled = Gray60;
        #endregion

        #region Tertiary Buttons
        /// <summary> tertiary button rest color </summary>
        public static Color color_background_button_tertiary_rest = Color.Transparent;
        /// <summary> tertiary button hover color </summary>
        public static Color color_background_button_tertiary_hover = Secondary60;
        /// <summary> tertiary button focus color </summary>
        public static Color color_background_button_tertiary_focus = Secondary50;
        /// <summary> tertiary button pressed color </summary>
        public static Color color_background_button_tertiary_pressed = Secondary70;
        /// <summary> tertiary button disabled color </summary>
        public static Color color_background_button_tertiary_disabled = Color.Transparent;

        /// <summary>
        /// The tertiary background is transparent at rest, so this Secondary50 border alone
        /// outlines the button.
        /// </summary>
        public static Color color_border_button_tertiary_rest = Secondary50;
        public static Color color_border_button_tertiary_hover = Color.Transparent;
        public static Color color_border_button_tertiary_focus = Color.Black;
        public static Color color_border_button_tertiary_pressed = Color.Transparent;
        /// <summary>
        /// Disabled keeps a Gray40 outline, unlike the other kinds, because its fill is also
        /// transparent and the button would otherwise vanish.
        /// </summary>
        public static Color color_border_button_tertiary_disabled = Gray40;

        /// <summary>
        /// Black text assumes the surface behind the transparent fill is light.
        /// </summary>
        public static Color color_text_button_tertiary_rest = Color.Black;
        public static Color color_text_button_tertiary_hover = Color.Black;
        public static Color color_text_button_tertiary_focus = Color.Black;
        public static Color color_text_button_tertiary_pressed = Color.Black;
        /// <summary>
        /// Gray60 disabled text sits on whatever lies behind the transparent fill.
        /// </summary>
        public static Color color_text_button_tertiary_disabled = Gray60;
        #endregion

        #region Icon Buttons
        /// <summary> icon button rest color </summary>
        public static Color color_background_button_icon_rest = Color.Transparent;
        /// <summary> icon button hover color </summary>
        public static Color color_background_button_icon_hover = Secondary60;
        /// <summary> icon button focus color </summary>
        public static Color color_background_button_icon_focus = Secondary50;
        /// <summary> icon button pressed color </summary>
        public static Color color_background_button_icon_pressed = Secondary70;
        /// <summary> icon button disabled color </summary>
        public static Color color_background_button_icon_disabled = Color.Transparent;

        /// <summary>
        /// Icon buttons show a border only in focus. At rest both fill and border are transparent.
        /// </summary>
        public static Color color_border_button_icon_rest = Color.Transparent;
        public static Color color_border_button_icon_hover = Color.Transparent;
        public static Color color_border_button_icon_focus = Color.Black;
        public static Color color_border_button_icon_pressed = Color.Transparent;
        public static Color color_border_button_icon_disabled = Color.Transparent;

        /// <summary>
        /// These colors tint the icon or glyph, not a label.
        /// </summary>
        public static Color color_text_button_icon_rest = Color.Black;
        public static Color color_text_button_icon_hover = Color.Black;
        public static Color color_text_button_icon_focus = Color.Black;
        public static Color color_text_button_icon_pressed = Color.Black;
        /// <summary>
        /// Disabled icons use Gray30, lighter than the Gray60 of text buttons.
        /// </summary>
        public static Color color_text_button_icon_disabled = Gray30;
        #endregion
        #endregion

        #region TextBox colors
        /// <summary>
        /// Rest, hover and focus step from Gray50 to Gray60 to Complimentary30. ColorConstants
        /// defines its own text box border colors (Gray30, Gray50, Primary50), which differ from
        /// these.
        /// </summary>
        public static Color color_border_textbox_rest = Gray50;
        public static Color color_border_textbox_hover = Gray60;
        public static Color color_border_textbox_focus = Complimentary30;
        /// <summary>
        /// A disabled text box draws no border and shows only its disabled background.
        /// </summary>
        public static Color color_border_textbox_disabled = Color.Transparent;
        #endregion
        /// <summary>
        /// Contrast color given by the design code.
        /// </summary>
        /// <param name="color"></param>
        /// <returns> Black or White</returns>
        public static Color ContrastColor(Color color)
        {
            // Transparent has R, G and B all zero, so without this check the formula would pick
            // white. Returning black assumes the control behind it is light. The equality test on
            // System.Drawing.Color also compares the known-color name, so an unnamed color with
            // the same ARGB does not match and falls through to the formula.
            if (color == Color.Transparent)
            {
                return Color.Black;
            }
            // Weighted luma in the 0..1 range, using the YIQ weights in which green counts most
            // and blue least. For pure white (255,255,255) the sum is 255, so yiq is 1.0 and the
            // text is black. For Primary50 (0x1B,0x4C,0x73 = 27,76,115) the sum is about 8.1 +
            // 44.6 + 13.1 = 65.8, giving yiq near 0.26 and white text.
            double yiq = (color.R * 0.299 + color.G * 0.587 + color.B * 0.114) / 255;
            // Exactly 0.5 counts as light and yields black. Alpha is ignored, so a
            // half-transparent dark color still gets white text, even if a light surface shows
            // through it.
            return yiq < 0.5 ? Color.White : Color.Black;
        }

        /// <summary>
        /// Converts a color to a brush.
        /// </summary>
        /// <param name="color">The color.</param>
        /// <returns>The brush.</returns>
        public static Brush ToBrush(this Color color)
        {
            // Copies each channel, alpha included, into a WPF color, so a transparent Drawing
            // color gives a transparent brush. A new brush is built on every call and is not
            // frozen.
            return new SolidColorBrush(global::System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
    }
}
