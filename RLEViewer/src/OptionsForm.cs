/*
 * Options dialog that copies view and export settings into its controls and lets the user change
 * them. Reading ViewOptions or ExportOptions builds new option objects from the controls. The
 * objects passed to the constructor are only read, so callers take the properties after the dialog
 * returns.
 */
using System;
using System.Windows.Forms;

namespace RLEViewer
{
    public partial class OptionsForm : Form
    {
        public OptionsForm(ViewOptions viewOptions, RLEExportOptions exportOptions)
        {
            InitializeComponent();

            BackColorButton.BackColor = viewOptions.BackColor;
            ReplaceTeamColorCheckBox.Checked = viewOptions.ReplaceTeamColor;
            TeamColorButton.BackColor = viewOptions.TeamColor;

            // Enum values serve as list indices: PalettedRLE (0) selects "Paletted" and
            // TrueColorRLE (1) selects "True color".
            RLETypeComboBox.SelectedIndex = (int)exportOptions.Type;
            UseTransparencyCheckBox.Checked = exportOptions.UseTransparency;
            UseAlphaCheckBox.Checked = exportOptions.UseAlpha;
            UseTeamColorCheckBox.Checked = exportOptions.UseTeamColor;
            PaletteDepthComboBox.SelectedIndex = (int)exportOptions.PaletteDepth;
        }

        public ViewOptions ViewOptions
        {
            get { return new ViewOptions(BackColorButton.BackColor, ReplaceTeamColorCheckBox.Checked, TeamColorButton.BackColor); }
        }

        public RLEExportOptions ExportOptions
        {
            get
            {
                // Casting SelectedIndex back undoes the constructor's mapping, so index 1 of the
                // depth list becomes Use32Bit.
                return new RLEExportOptions((RLEType)RLETypeComboBox.SelectedIndex, UseTransparencyCheckBox.Checked,
                    UseAlphaCheckBox.Checked, UseTeamColorCheckBox.Checked, (RLEPaletteDepth)PaletteDepthComboBox.SelectedIndex);
            }
        }

        private void ColorButtonClick(object sender, EventArgs e)
        {
            // Each colour button shows its colour as its background and is picked in the dialog.
            Button button = (Button)sender;
            // Seeding the dialog with the button's current colour means Cancel leaves the button
            // as it was.
            ColorDialog.Color = button.BackColor;
            if (ColorDialog.ShowDialog() == DialogResult.OK)
                button.BackColor = ColorDialog.Color;
        }
    }
}
