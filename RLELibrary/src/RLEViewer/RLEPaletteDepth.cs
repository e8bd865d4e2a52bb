/*
 * Palette entry width; member order matches the Options dialog's list items.
 */
namespace RLEViewer {
    public enum RLEPaletteDepth {
        Use16Bit,
        Use32Bit
    }
}
