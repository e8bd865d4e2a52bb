/*
 * Immutable set of RLE export choices: the constructor fills all five fields and the properties
 * only read them back. Changing a choice therefore means building a new instance, as
 * OptionsForm.ExportOptions does from its controls.
 */
namespace RLEViewer {
    public sealed class RLEExportOptions {
        private RLEType _Type;

        private bool _UseTransparency;

        private bool _UseAlpha;

        private bool _UseTeamColor;

        private RLEPaletteDepth _PaletteDepth;

        /// <summary>
        /// Stores each argument as given. OptionsForm casts combo box indices into both enums, so
        /// their member order has to match the list items.
        /// </summary>
        public RLEExportOptions(RLEType type, bool useTransparency, bool useAlpha, bool useTeamColor, RLEPaletteDepth paletteDepth) {
            this._Type = type;
            this._UseTransparency = useTransparency;
            this._UseAlpha = useAlpha;
            this._UseTeamColor = useTeamColor;
            this._PaletteDepth = paletteDepth;
        }

        public RLEType Type {
            get {
                return this._Type;
            }
        }

        public bool UseTransparency {
            get {
                return this._UseTransparency;
            }
        }

        public bool UseAlpha {
            get {
                return this._UseAlpha;
            }
        }

        public bool UseTeamColor {
            get {
                return this._UseTeamColor;
            }
        }

        public RLEPaletteDepth PaletteDepth {
            get {
                return this._PaletteDepth;
            }
        }
    }
}
