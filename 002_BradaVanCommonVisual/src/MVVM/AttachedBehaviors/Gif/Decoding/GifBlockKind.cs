/*
 * Sorts GIF blocks into four kinds for decoding; the enum is visible only inside this assembly.
 */
#pragma warning disable IDE1006 // Naming Styles
namespace BradaVan.Common.Visual.MVVM.AttachedBehaviors.Gif.Decoding {
    internal enum GifBlockKind {
        Control,
        GraphicRendering,
        SpecialPurpose,
        Other
    }
}
