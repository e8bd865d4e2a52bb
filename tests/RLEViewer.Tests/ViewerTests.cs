/*
 * End-to-end tests of the viewer window, each run through its own Viewer. Sprite files are written
 * into the Viewer's temp folder, and the form's buttons are clicked with queued dialog answers.
 * The labels, shown bitmap, saved files and message boxes are then checked. RLE files come from
 * RLEInterface.WriteRLE with Defaults, so imported contents are known in advance, while exports
 * from the form use whatever options it holds.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RLEViewer.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Paletted, transparency on, alpha off, team colour on, 32-bit palette: the sprite's
        /// alpha-0 pixel is dropped and the rest read back opaque.
        /// </summary>
        private static readonly RLEExportOptions Defaults = new RLEExportOptions(RLEType.PalettedRLE, true, false, true, RLEPaletteDepth.Use32Bit);

        /// <summary>
        /// Writes the sprite and its mask into the Viewer's folder and returns the full path.
        /// </summary>
        private static string WriteRLE(Viewer viewer, string name)
        {
            using (Bitmap sprite = Viewer.Sprite())
            using (Bitmap mask = Viewer.SpriteMask())
            {
                RLEInterface.WriteRLE(sprite, mask, viewer.File(name), Defaults);
            }
            return viewer.File(name);
        }

        [Fact]
        public void StartShowsTitleAndGreyView()
        {
            using (Viewer viewer = new Viewer())
            {
                Assert.Equal("RLE Viewer v0.1", viewer.Form.Text);
                // Before any options are changed, the view background is grey.
                Assert.Equal(Color.Gray, Viewer.Field<PictureBox>(viewer.Form, "ViewBox").BackColor);
            }
        }

        [Fact]
        public void ImportRLEShowsPictureInfoMaskAndPosition()
        {
            using (Viewer viewer = new Viewer())
            {
                string file = WriteRLE(viewer, "a.rle");
                WriteRLE(viewer, "b.rle");
                // Pick answers the open dialog with a.rle; b.rle only gives the folder a second
                // file.
                viewer.Click("ImportRLEButton", Viewer.Pick(file));

                // Sprite pixel 4 sits at (1, 1) and is blue, so this checks placement as well as
                // colour.
                Assert.Equal(Color.FromArgb(255, 0, 0, 255).ToArgb(), viewer.Shown.GetPixel(1, 1).ToArgb());
                Assert.Equal(file, viewer.Label("FilenameTextBox"));
                // For the 3-wide, 2-high sprite, InfoLabel reads "2 x 3" followed by the RLE type
                // name.
                Assert.Equal("2 x 3 PalettedRLE", viewer.Label("InfoLabel"));
                Assert.Equal("Mask loaded.", viewer.Label("MaskInfoLabel"));
                // Two .rle files are in the folder and their listing order is not fixed, so a.rle
                // may be first or second.
                Assert.Matches(@"^a\.rle \([12] / 2\)$", viewer.Label("IndexLabel"));

                // Plain text fails the RLE check: InfoLabel shows the error and the view is
                // emptied.
                File.WriteAllText(viewer.File("c.rle"), "not a picture");
                viewer.Click("ImportRLEButton", Viewer.Pick(viewer.File("c.rle")));
                Assert.Equal("Error: Not a RLE file.", viewer.Label("InfoLabel"));
                Assert.Null(viewer.Shown);
            }
        }

        [Fact]
        public void BrowsingWrapsWithButtonsKeysAndWheel()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("ImportRLEButton", Viewer.Pick(WriteRLE(viewer, "a.rle")));
                // With one file in the folder, Next wraps back to it.
                viewer.Click("NextRLEButton");
                Assert.Equal("a.rle (1 / 1)", viewer.Label("IndexLabel"));

                WriteRLE(viewer, "b.rle");
                WriteRLE(viewer, "c.rle");
                // The folder's files are browsed in the order the file system lists them.
                string[] files = Directory.GetFiles(viewer.Folder, "*.rle");
                viewer.Click("ImportRLEButton", Viewer.Pick(files[0]));
                // Previous from the first file wraps to the last.
                viewer.Click("PreviousRLEButton");
                Assert.Equal(files[2], viewer.Label("FilenameTextBox"));
                Assert.Equal(Path.GetFileName(files[2]) + " (3 / 3)", viewer.Label("IndexLabel"));
                // Trace: Next wraps files[2] to files[0] and Right moves to files[1]. Left goes
                // back to files[0], two -120 wheel steps move forward to files[2], and +120 moves
                // back to files[1].
                viewer.Click("NextRLEButton");
                viewer.Press(Keys.Right);
                Assert.Equal(files[1], viewer.Label("FilenameTextBox"));
                viewer.Press(Keys.Left);
                viewer.Wheel(-120);
                viewer.Wheel(-120);
                Assert.Equal(files[2], viewer.Label("FilenameTextBox"));
                viewer.Wheel(120);
                Assert.Equal(files[1], viewer.Label("FilenameTextBox"));
                Assert.NotNull(viewer.Shown);
            }
        }

        [Fact]
        public void OpenImageShowsPictureAndClearsBrowsing()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("ImportRLEButton", Viewer.Pick(WriteRLE(viewer, "a.rle")));
                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("a.png", Viewer.Sprite())));

                // A PNG reports its pixel format where an RLE reports its type.
                Assert.Equal("2 x 3 Format32bppArgb", viewer.Label("InfoLabel"));
                // Opening a plain image ends folder browsing, so IndexLabel is empty.
                Assert.Equal("", viewer.Label("IndexLabel"));
                Assert.Equal(Color.FromArgb(255, 0, 255, 0).ToArgb(), viewer.Shown.GetPixel(0, 1).ToArgb());
            }
        }

        [Fact]
        public void OpenMaskNeedsAnImageOfTheSameSize()
        {
            using (Viewer viewer = new Viewer())
            {
                string mask = viewer.Png("mask.png", Viewer.SpriteMask());
                viewer.Click("OpenMaskButton", Viewer.Pick(mask));
                // With no image loaded, a mask is refused with the size message.
                Assert.Equal("Error: Mask has different size than loaded bitmap.", viewer.Label("MaskInfoLabel"));

                // A 2 x 1 image still differs from the 3 x 2 mask.
                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("small.png", Viewer.Picture(2, Color.Red, Color.Red))));
                viewer.Click("OpenMaskButton", Viewer.Pick(mask));
                Assert.Equal("Error: Mask has different size than loaded bitmap.", viewer.Label("MaskInfoLabel"));

                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("a.png", Viewer.Sprite())));
                viewer.Click("OpenMaskButton", Viewer.Pick(mask));
                // The mask has the same size as the sprite, so it is accepted.
                Assert.Equal("Mask loaded.", viewer.Label("MaskInfoLabel"));
            }
        }

        [Fact]
        public void OptionsReachTheWindowAndAreKept()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("OptionsButton", dialog =>
                {
                    // The dialog starts from the form's current settings.
                    Assert.Equal(Color.Gray, Viewer.Field<Button>(dialog, "BackColorButton").BackColor);
                    // Controls are set directly, bypassing the colour dialog, and then OK accepts.
                    Viewer.Field<Button>(dialog, "BackColorButton").BackColor = Color.Navy;
                    Viewer.Field<ComboBox>(dialog, "RLETypeComboBox").SelectedIndex = 1;
                    Viewer.Field<Button>(dialog, "OKButton").PerformClick();
                });
                Assert.Equal(Color.Navy, Viewer.Field<PictureBox>(viewer.Form, "ViewBox").BackColor);
                // The export choice is kept in the form's _ExportOptions field; index 1 maps to
                // TrueColorRLE.
                Assert.Equal(RLEType.TrueColorRLE, Viewer.Field<RLEExportOptions>(viewer.Form, "_ExportOptions").Type);

                viewer.Click("OptionsButton", dialog =>
                {
                    Assert.Equal(Color.Navy, Viewer.Field<Button>(dialog, "BackColorButton").BackColor);
                    // Closing without OK returns Cancel, and the background must stay navy.
                    dialog.Close();
                });
                Assert.Equal(Color.Navy, Viewer.Field<PictureBox>(viewer.Form, "ViewBox").BackColor);
            }
        }

        [Fact]
        public void TeamColorPreviewRecoloursMaskedPixelsAndIsSaved()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("a.png", Viewer.Sprite())));
                viewer.Click("OpenMaskButton", Viewer.Pick(viewer.Png("mask.png", Viewer.SpriteMask())));
                viewer.Click("OptionsButton", dialog =>
                {
                    Viewer.Field<CheckBox>(dialog, "ReplaceTeamColorCheckBox").Checked = true;
                    Viewer.Field<Button>(dialog, "TeamColorButton").BackColor = Color.Blue;
                    Viewer.Field<Button>(dialog, "OKButton").PerformClick();
                });

                // Mask 255 on red takes the team colour's hue; mask 0 on green stays as it was.
                Assert.Equal(240f, viewer.Shown.GetPixel(0, 0).GetHue(), 0);
                Assert.Equal(Color.FromArgb(255, 0, 255, 0).ToArgb(), viewer.Shown.GetPixel(0, 1).ToArgb());

                // Filter 1 of the save dialog is used; the file must start with the BMP signature
                // "BM".
                viewer.Click("SaveImageButton", Viewer.Pick(viewer.File("out.bmp"), 1));
                byte[] saved = File.ReadAllBytes(viewer.File("out.bmp"));
                Assert.Equal("BM", new string(new[] { (char)saved[0], (char)saved[1] }));
                // The saved file holds the recoloured preview, not the original red.
                using (Bitmap bitmap = new Bitmap(viewer.File("out.bmp")))
                    Assert.Equal(240f, bitmap.GetPixel(0, 0).GetHue(), 0);
            }
        }

        [Fact]
        public void SaveMaskWritesTheLoadedMask()
        {
            using (Viewer viewer = new Viewer())
            {
                // With no mask loaded, a warning message box appears.
                viewer.Click("SaveMaskButton");
                Assert.Equal("Warning: No mask loaded.", viewer.Message);

                // Importing an RLE written with team colour also loads its mask.
                viewer.Click("ImportRLEButton", Viewer.Pick(WriteRLE(viewer, "a.rle")));
                // Filter 4 is chosen in the save dialog, and the red channel must match SpriteMask
                // exactly.
                viewer.Click("SaveMaskButton", Viewer.Pick(viewer.File("mask.png"), 4));
                using (Bitmap mask = new Bitmap(viewer.File("mask.png")))
                    Assert.Equal(new[] { 255, 0, 128, 0, 64, 0 }, Enumerable.Range(0, 6).Select(i => (int)mask.GetPixel(i % 3, i / 3).R));
            }
        }

        [Fact]
        public void ExportRLEWritesPictureAndMaskThatImportAgain()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("a.png", Viewer.Sprite())));
                viewer.Click("OpenMaskButton", Viewer.Pick(viewer.Png("mask.png", Viewer.SpriteMask())));
                // Export and re-import use the form's current export options.
                viewer.Click("ExportRLEButton", Viewer.Pick(viewer.File("a.rle")));
                viewer.Click("ImportRLEButton", Viewer.Pick(viewer.File("a.rle")));

                // No warning appears because a mask was loaded before export, unlike the maskless
                // export in ExportRLEWarnsAndShowsEncoderErrors.
                Assert.Null(viewer.Message);
                Assert.Equal("Mask loaded.", viewer.Label("MaskInfoLabel"));
                using (Bitmap sprite = Viewer.Sprite())
                using (Bitmap mask = new Bitmap(viewer.File("mask.png")))
                {
                    Bitmap loadedMask = Viewer.Field<RLEBitmap>(viewer.Form, "_RLEBitmap").Mask;
                    for (int i = 0; i < 6; i++)
                    {
                        // By default the fully transparent pixel is skipped and the others come back opaque.
                        Assert.Equal(i == 1 ? 0 : Color.FromArgb(255, sprite.GetPixel(i % 3, i / 3)).ToArgb(), viewer.Shown.GetPixel(i % 3, i / 3).ToArgb());
                        // A mask value may read back one lower than the PNG, never higher.
                        Assert.InRange(loadedMask.GetPixel(i % 3, i / 3).R - mask.GetPixel(i % 3, i / 3).R, -1, 0);
                    }
                }
            }
        }

        [Fact]
        public void ExportRLEWarnsAndShowsEncoderErrors()
        {
            using (Viewer viewer = new Viewer())
            {
                // With no image loaded, export gives a warning.
                viewer.Click("ExportRLEButton");
                Assert.Equal("Warning: No image loaded.", viewer.Message);

                // 257 distinct colours: red 0-255 with green 0, then red 0 with green 1.
                Color[] colors = Enumerable.Range(0, 257).Select(i => Color.FromArgb(i % 256, i / 256, 0)).ToArray();
                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("many.png", Viewer.Picture(257, colors))));
                viewer.Click("ExportRLEButton", Viewer.Pick(viewer.File("many.rle")));
                Assert.Equal("Error: Image has more than 256 colors.", viewer.Message);
                // The failed export leaves no file behind.
                Assert.False(File.Exists(viewer.File("many.rle")));

                viewer.Click("OpenImageButton", Viewer.Pick(viewer.Png("a.png", Viewer.Sprite())));
                viewer.Click("ExportRLEButton", Viewer.Pick(viewer.File("a.rle")));
                // An image without a mask is still exported, with a warning.
                Assert.Equal("Warning: Saving RLE without team color mask.", viewer.Message);
                Assert.True(File.Exists(viewer.File("a.rle")));
            }
        }

        [Fact]
        public void AboutNamesProgramAndVersion()
        {
            using (Viewer viewer = new Viewer())
            {
                viewer.Click("AboutButton", dialog =>
                {
                    // The About dialog must show the same name and version as the main window
                    // title.
                    Assert.Contains(dialog.Controls.Cast<Control>(), c => c.Text == "RLE Viewer v0.1");
                    Viewer.Field<Button>(dialog, "OKButton").PerformClick();
                });
            }
        }
    }
}
