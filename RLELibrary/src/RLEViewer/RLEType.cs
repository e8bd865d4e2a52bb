/*
 * RLE encoding kind; member order matches the Options dialog's list items.
 */
namespace RLEViewer {
    public enum RLEType {
        PalettedRLE,
        TrueColorRLE
    }
}
