/*
 * Lets a user view RLE images read through RLEInterface, open ordinary images and grayscale team
 * color masks, and then export to RLE or save to common image formats. The loaded image is either
 * _Bitmap (opened image) or _RLEBitmap (imported RLE), since both load paths call
 * DisposeAllBitmaps first. The LoadedImage and LoadedMask getters pick between these sources.
 * UpdateImage then shows the loaded image directly, or builds a tinted copy in _DisplayBitmap when
 * team color replacement is on and a mask exists. Importing an RLE also lists the .rle files in
 * its directory, and the mouse wheel, arrow keys and arrow buttons step through that list with
 * wrap-around.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RLEViewer
{
    public partial class RLEViewerForm : Form
    {
        /// <summary>
        /// Starting options, applied once by the constructor and later replaced wholesale by
        /// whatever the options dialog holds.
        /// </summary>
        private ViewOptions _ViewOptions = new ViewOptions(Color.Gray, false, Color.Teal);
        private RLEExportOptions _ExportOptions = new RLEExportOptions(RLEType.PalettedRLE, true, false, true, RLEPaletteDepth.Use32Bit);

        /// <summary>
        /// The only bitmap built by this form rather than loaded; it is non-null only while a team
        /// color tint is shown, and UpdateImage disposes and rebuilds it.
        /// </summary>
        private Bitmap _DisplayBitmap;
        private Bitmap _Bitmap;
        /// <summary>
        /// Mask opened from an image file; it can sit beside an imported RLE's own mask, and
        /// LoadedMask prefers it.
        /// </summary>
        private Bitmap _Mask;
        private RLEBitmap _RLEBitmap;
        /// <summary>
        /// Full paths of every .rle file in the imported file's directory; null after opening a
        /// plain image or when the scan fails.
        /// </summary>
        private string[] _RLEFileNames;
        /// <summary>
        /// Index into _RLEFileNames, or -1 when the imported path was not found in the list.
        /// </summary>
        private int _CurrentFile;

        /// <summary>
        /// Created on first use and then reused, so the dialog keeps its own state between
        /// openings.
        /// </summary>
        private OptionsForm _OptionsForm;

        public RLEViewerForm()
        {
            // Must run before ApplyOptions, which touches ViewBox.
            InitializeComponent();

            ApplyOptions(_ViewOptions, _ExportOptions);
        }

        /// <summary>
        /// Wheel up (positive delta) steps to the previous file, wheel down to the next; a zero
        /// delta does nothing.
        /// </summary>
        private void FormMouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
                LoadPrevious();
            else if (e.Delta < 0)
                LoadNext();
        }

        /// <summary>
        /// Reaches the form before the focused control because the form has KeyPreview set.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    LoadPrevious();
                    e.Handled = true;
                    break;

                case Keys.Right:
                    LoadNext();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Marking the arrows as input keys keeps buttons and the text box from using them for
        /// focus moves, so FormKeyDown can navigate files instead.
        /// </summary>
        private void ControlPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void PreviousButtonClick(object sender, EventArgs e)
        {
            LoadPrevious();
        }

        private void NextButtonClick(object sender, EventArgs e)
        {
            LoadNext();
        }

        private void ImportRLEButtonClick(object sender, EventArgs e)
        {
            // Clearing the name first makes an empty name after the dialog mean it was cancelled;
            // the dialog result itself is not checked.
            ImportRLEDialog.FileName = "";
            ImportRLEDialog.ShowDialog();

            if (ImportRLEDialog.FileName != "")
            {
                // The scan runs before the import so the index label shows the position of the
                // newly opened file.
                ScanDirectoryForRLEs(ImportRLEDialog.FileName);
                ImportRLE(ImportRLEDialog.FileName);
            }
        }

        private void ExportRLEButtonClick(object sender, EventArgs e)
        {
            ExportRLE();
        }

        private void OpenImageButtonClick(object sender, EventArgs e)
        {
            OpenImageDialog.FileName = "";
            OpenImageDialog.ShowDialog();

            if (OpenImageDialog.FileName != "")
            {
                // A plain image is not part of an RLE list, so arrow navigation is switched off.
                ClearDirectory();
                OpenImage(OpenImageDialog.FileName);
            }
        }

        private void SaveImageButtonClick(object sender, EventArgs e)
        {
            SaveImage();
        }

        private void OpenMaskButtonClick(object sender, EventArgs e)
        {
            // Shares the image dialog and its filter with OpenImageButtonClick.
            OpenImageDialog.FileName = "";
            OpenImageDialog.ShowDialog();

            if (OpenImageDialog.FileName != "")
              OpenMask(OpenImageDialog.FileName);
        }

        private void SaveMaskButtonClick(object sender, EventArgs e)
        {
            SaveMask();
        }

        private void AboutButtonClick(object sender, EventArgs e)
        {
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog();
            }
        }

        private void OptionsButtonClick(object sender, EventArgs e)
        {
            if (_OptionsForm == null)
                _OptionsForm = new OptionsForm(_ViewOptions, _ExportOptions);
            _OptionsForm.ShowDialog();

            // Takes whatever options the dialog holds after it closes, however it was closed.
            ApplyOptions(_OptionsForm.ViewOptions, _OptionsForm.ExportOptions);
        }

        /// <summary>
        /// Everything, including a separately opened mask, is disposed before reading. On a read
        /// error nothing stays loaded, and the message goes to InfoLabel.
        /// </summary>
        private void ImportRLE(string file)
        {
            DisposeAllBitmaps();

            try
            {
                _RLEBitmap = RLEInterface.ReadRLE(file);
            }
            catch (Exception ex)
            {
                FilenameTextBox.Text = "";
                InfoLabel.Text = "Error: " + ex.Message;
                return;
            }
            
            // Must follow the read, because DisposeAllBitmaps cleared the view and labels.
            UpdateImage();

            FilenameTextBox.Text = file;
            // Shows height before width, followed by whatever ReadRLE stored in the image's Tag.
            InfoLabel.Text = String.Format("{0} x {1} {2}", _RLEBitmap.Image.Height, _RLEBitmap.Image.Width, _RLEBitmap.Image.Tag);
            if (_RLEBitmap.Mask != null)
              MaskInfoLabel.Text = "Mask loaded.";
        }

        /// <summary>
        /// Exports LoadedImage rather than VisibleImage, so a displayed team color tint is never
        /// written into the RLE.
        /// </summary>
        private void ExportRLE()
        {
            Bitmap image = LoadedImage;
            Bitmap mask = LoadedMask;
            if (image == null)
            {
                MessageBox.Show("Warning: No image loaded.", "Message");
                return;
            }

            ExportRLEDialog.FileName = "";
            ExportRLEDialog.ShowDialog();

            if (ExportRLEDialog.FileName == "")
                return;

            Bitmap imageToSave = null;
            Bitmap maskToSave = null;
            bool disposeImage = false;
            try 
            {
                // A mask is passed to WriteRLE only when team color is enabled; otherwise
                // maskToSave stays null even if a mask is loaded.
                if (_ExportOptions.UseTeamColor)
                {
                    if (mask != null)
                        maskToSave = mask;
                    else
                        MessageBox.Show("Warning: Saving RLE without team color mask.", "Message");
                }

                // Convert image to supported format
                if (image.PixelFormat == PixelFormat.Format8bppIndexed || image.PixelFormat == PixelFormat.Format32bppArgb)
                {
                    imageToSave = image;
                }
                else
                {
                    imageToSave = ConvertTo32BppArgb(image);
                    // The flag lets the finally block dispose only the temporary copy and never
                    // the loaded bitmap.
                    disposeImage = true;
                }

                RLEInterface.WriteRLE(imageToSave, maskToSave, ExportRLEDialog.FileName, _ExportOptions);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Message");
                return;
            }
            finally
            {
                if (disposeImage && imageToSave != null)
                {
                    imageToSave.Dispose();
                }
            }
        }

        private void OpenImage(string file)
        {
            DisposeAllBitmaps();

            try
            {
                // A file that loads as a non-bitmap image fails the cast. It is reported like any
                // other load error.
                _Bitmap = (Bitmap)Image.FromFile(file);
            }
            catch (Exception ex)
            {
                FilenameTextBox.Text = "";
                InfoLabel.Text = "Error: " + ex.Message;
                return;
            }
            
            UpdateImage();

            FilenameTextBox.Text = file;
            // Stores the pixel format name so the info label reads like the one ImportRLE
            // produces.
            _Bitmap.Tag = _Bitmap.PixelFormat.ToString();
            InfoLabel.Text = String.Format("{0} x {1} {2}", _Bitmap.Height, _Bitmap.Width, _Bitmap.Tag);
        }

        private void SaveImage()
        {
            // Uses the visible image, so a shown team color tint is included in the saved file.
            Bitmap image = VisibleImage;
            if (image == null)
            {
                MessageBox.Show("Warning: No image loaded.", "Message");
                return;
            }

            SaveImageDialog.FileName = "";
            SaveImageDialog.ShowDialog();

            if (SaveImageDialog.FileName != "")
            {
                // FilterIndex is 1-based and follows the SaveImageDialog filter order: bmp, gif,
                // jpg, png, tif.
                switch (SaveImageDialog.FilterIndex)
                {
                    case 1:
                        image.Save(SaveImageDialog.FileName, ImageFormat.Bmp);
                        break;

                    case 2:
                        image.Save(SaveImageDialog.FileName, ImageFormat.Gif);
                        break;

                    case 3:
                        image.Save(SaveImageDialog.FileName, ImageFormat.Jpeg);
                        break;

                    case 4:
                        image.Save(SaveImageDialog.FileName, ImageFormat.Png);
                        break;

                    case 5:
                        image.Save(SaveImageDialog.FileName, ImageFormat.Tiff);
                        break;
                }
            }
        }

        private void OpenMask(string file)
        {
            // Only the previous mask is dropped; the loaded image and any RLE mask stay.
            DisposeMask();

            try
            {
                // The source is disposed right after conversion; only the 8bpp grayscale copy is
                // kept.
                using (Bitmap source = (Bitmap)Image.FromFile(file))
                    _Mask = ConvertTo8BppGrayscale(source);
                Bitmap image = VisibleImage;
                // A mask needs a loaded image of identical size; the thrown exception is caught
                // just below and shown in MaskInfoLabel.
                if (image == null || _Mask.Height != image.Height || _Mask.Width != image.Width)
                {
                    DisposeMask();
                    throw new Exception("Mask has different size than loaded bitmap.");
                }
            }
            catch (Exception ex)
            {
                MaskInfoLabel.Text = "Error: " + ex.Message;
                return;
            }

            // Rebuilds the display so a new mask takes effect when tinting is on.
            UpdateImage();

            MaskInfoLabel.Text = "Mask loaded.";
        }

        private void SaveMask()
        {
            // May be the imported RLE's own mask when no mask file was opened.
            Bitmap mask = LoadedMask;
            if (mask == null)
            {
                MessageBox.Show("Warning: No mask loaded.", "Message");
                return;
            }

            SaveImageDialog.FileName = "";
            SaveImageDialog.ShowDialog();

            if (SaveImageDialog.FileName != "")
            {
                switch (SaveImageDialog.FilterIndex)
                {
                    case 1:
                        mask.Save(SaveImageDialog.FileName, ImageFormat.Bmp);
                        break;

                    case 2:
                        mask.Save(SaveImageDialog.FileName, ImageFormat.Gif);
                        break;

                    case 3:
                        mask.Save(SaveImageDialog.FileName, ImageFormat.Jpeg);
                        break;

                    case 4:
                        mask.Save(SaveImageDialog.FileName, ImageFormat.Png);
                        break;

                    case 5:
                        mask.Save(SaveImageDialog.FileName, ImageFormat.Tiff);
                        break;
                }
            }
        }

        private void ClearDirectory()
        {
            _RLEFileNames = null;
            _CurrentFile = 0;
            IndexLabel.Text = "";
        }

        /// <summary>
        /// Path matching is an exact string comparison, so a path differing only in case leaves
        /// _CurrentFile at -1. The label then reads "(0 / n)", and the next step lands on index 0.
        /// Any exception, such as an unreadable directory, clears the list.
        /// </summary>
        private void ScanDirectoryForRLEs(string filename) 
        {
            try
            {
                _CurrentFile = -1;
                _RLEFileNames = Directory.GetFiles(Path.GetDirectoryName(filename), "*.rle");
                for (int i = 0; i < _RLEFileNames.Length; i++)
                {
                    if (_RLEFileNames[i] == filename)
                    {
                        _CurrentFile = i;
                        break;
                    }
                }
                IndexLabel.Text = String.Format("{0} ({1} / {2})", Path.GetFileName(filename), _CurrentFile + 1, _RLEFileNames.Length);
            }
            catch
            {
                ClearDirectory();
            }
        }

        /// <summary>
        /// Works only with at least two files. With 3 files at index 2, the index becomes 3, wraps
        /// to 0, and the label shows "(1 / 3)".
        /// </summary>
        private void LoadNext()
        {
            if (_RLEFileNames != null && _RLEFileNames.Length > 1)
            {
                _CurrentFile++;
                if (_CurrentFile >= _RLEFileNames.Length)
                    _CurrentFile = 0;
                IndexLabel.Text = String.Format("{0} ({1} / {2})", Path.GetFileName(_RLEFileNames[_CurrentFile]), _CurrentFile + 1, _RLEFileNames.Length);
                ImportRLE(_RLEFileNames[_CurrentFile]);
            }
        }

        /// <summary>
        /// From index 0 or -1 the index drops below zero and wraps to the last file. With 3 files
        /// the label then shows "(3 / 3)".
        /// </summary>
        private void LoadPrevious()
        {
            if (_RLEFileNames != null && _RLEFileNames.Length > 1)
            {
                _CurrentFile--;
                if (_CurrentFile < 0)
                    _CurrentFile = _RLEFileNames.Length - 1;
                IndexLabel.Text = String.Format("{0} ({1} / {2})", Path.GetFileName(_RLEFileNames[_CurrentFile]), _CurrentFile + 1, _RLEFileNames.Length);
                ImportRLE(_RLEFileNames[_CurrentFile]);
            }
        }

        /// <summary>
        /// Export options are only stored here; they take effect at the next export.
        /// </summary>
        private void ApplyOptions(ViewOptions viewOptions, RLEExportOptions exportOptions)
        {
            _ViewOptions = viewOptions;
            _ExportOptions = exportOptions;

            ViewBox.BackColor = _ViewOptions.BackColor;
            UpdateImage();
        }

        /// <summary>
        /// The loaded bitmap is shown without copying, so ViewBox may reference a bitmap owned by
        /// _Bitmap or _RLEBitmap; only the tinted copy belongs to _DisplayBitmap.
        /// </summary>
        private void UpdateImage()
        {
            DisposeDisplayBitmap();
            if (LoadedImage != null)
            {
                if (_ViewOptions.ReplaceTeamColor && LoadedMask != null)
                {
                    _DisplayBitmap = ApplyTeamColor(LoadedImage, LoadedMask, _ViewOptions.TeamColor);
                    ShowImage(_DisplayBitmap);
                }
                else
                {
                    ShowImage(LoadedImage);
                }
            }
        }

        /// <summary>
        /// Sizing the box to the image lets the auto-scrolling ViewPanel show scrollbars for large
        /// images.
        /// </summary>
        private void ShowImage(Bitmap image)
        {
            ViewBox.Image = image;
            if (image != null)
                ViewBox.Size = image.Size;
            else
                ViewBox.Size = new Size(0, 0);
        }

        /// <summary>
        /// Always returns a new bitmap owned by the caller, even when the input is already 32bpp
        /// ARGB. Drawing into a fresh ARGB bitmap converts any source format.
        /// </summary>
        private static Bitmap ConvertTo32BppArgb(Bitmap image)
        {
            if (image.PixelFormat == PixelFormat.Format32bppArgb)
                return new Bitmap(image);

            Bitmap ret = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(ret))
            {
                g.DrawImage(image, new Rectangle(0, 0, ret.Width, ret.Height));
            }

            return ret;
        }

        /// <summary>
        /// Builds an 8bpp indexed copy with luminance weights 0.3, 0.59 and 0.11. For example, pure
        /// red (255, 0, 0) gives 76.5, which truncates to 76.
        /// </summary>
        private unsafe Bitmap ConvertTo8BppGrayscale(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format8bppIndexed);
            BitmapData bitmapData = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, result.PixelFormat);
            byte* pixels = (byte*)bitmapData.Scan0.ToPointer();
            Color pixel;

            for (int y = 0; y < result.Height; y++)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    pixel = image.GetPixel(x, y);
                    // One byte per pixel, so the offset is row times Stride plus x. Stride can
                    // exceed the width because rows are padded.
                    pixels[y * bitmapData.Stride + x] = (byte)(pixel.R * 0.3 + pixel.G * 0.59 + pixel.B * 0.11);
                }
            }

            result.UnlockBits(bitmapData);

            // The Palette getter returns a copy, so the edited palette must be assigned back.
            // Index i becomes gray level i, so stored bytes display as the gray they encode.
            ColorPalette palette = result.Palette;
            for (int i = 0; i < 256; i++)
            {
                ref Color c = ref palette.Entries[i];
                c = Color.FromArgb(255, i, i, i);
            }
            result.Palette = palette;

            return result;
        }

        /// <summary>
        /// Returns a new 32bpp copy and leaves the inputs unchanged. The mask is read as one byte
        /// per pixel, as produced by ConvertTo8BppGrayscale.
        /// </summary>
        private unsafe Bitmap ApplyTeamColor(Bitmap bitmap, Bitmap mask, Color teamColour)
        {
            if (mask.Width != bitmap.Width || mask.Height != bitmap.Height)
                throw new Exception("Invalid team color mask.");

            Bitmap result = ConvertTo32BppArgb(bitmap);

            BitmapData imageBitmapData = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), 
                ImageLockMode.ReadWrite, result.PixelFormat);
            BitmapData maskBitmapData = mask.LockBits(new Rectangle(0, 0, mask.Width, mask.Height), ImageLockMode.ReadOnly, mask.PixelFormat);
            int imageStride = imageBitmapData.Stride;
            int maskStride = maskBitmapData.Stride;
            byte* imagePixels = (byte*)imageBitmapData.Scan0.ToPointer();
            byte* maskPixels = (byte*)maskBitmapData.Scan0.ToPointer();
            int maskValue;

            for (int y = 0; y < result.Height; y++)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    maskValue = maskPixels[y * maskStride + x];
                    if (maskValue > 0)
                    {
                        // "blend" colors
                        Color pixel = Color.FromArgb(imagePixels[y * imageStride + x * 4 + 2], imagePixels[y * imageStride + x * 4 + 1], imagePixels[y * imageStride + x * 4 + 0]);
                        // Keeps the team color's hue and saturation but takes the pixel's own
                        // brightness, so shading survives the recolor.
                        Color newColor = HSVtoRGB(teamColour.GetHue(), teamColour.GetSaturation(), pixel.GetBrightness());
                        // Linear blend weighted by the mask byte: 0 keeps the pixel and 255 uses
                        // the team color fully. With mask 128, red 200 and team red 100, (127*200
                        // + 128*100)/255 = 149.
                        imagePixels[y * imageStride + x * 4 + 2] = (byte)(((255 - maskValue) * pixel.R + maskValue * newColor.R) / 255);
                        imagePixels[y * imageStride + x * 4 + 1] = (byte)(((255 - maskValue) * pixel.G + maskValue * newColor.G) / 255);
                        imagePixels[y * imageStride + x * 4 + 0] = (byte)(((255 - maskValue) * pixel.B + maskValue * newColor.B) / 255);
                    }
                }
            }

            // Both bitmaps must be unlocked before the result is displayed or the mask is reused.
            mask.UnlockBits(maskBitmapData);
            result.UnlockBits(imageBitmapData);

            return result;
        }

        /// <summary>
        /// Hue is in degrees; saturation and value run from 0 to 1. The modulo maps hue 360 back to
        /// sector 0. For example, h=180, s=1, v=0.5 gives sector 3 with f=0, p=0 and q=0.5, so RGB
        /// is (0, 127, 127).
        /// </summary>
        private Color HSVtoRGB(float h, float s, float v)
        {
            int sector = (int)Math.Floor(h / 60.0f % 6);
            float f = h / 60.0f - (float)Math.Floor(h / 60.0f);
            float p = v * (1.0f - s);
            float q = v * (1.0f - f * s);
            float t = v * (1.0f - (1.0f - f) * s);

            switch (sector)
            {
                case 0:
                    return Color.FromArgb((int)(v * 255.0f), (int)(t * 255.0f), (int)(p * 255.0f));
                case 1:
                    return Color.FromArgb((int)(q * 255.0f), (int)(v * 255.0f), (int)(p * 255.0f));
                case 2:
                    return Color.FromArgb((int)(p * 255.0f), (int)(v * 255.0f), (int)(t * 255.0f));
                case 3:
                    return Color.FromArgb((int)(p * 255.0f), (int)(q * 255.0f), (int)(v * 255.0f));
                case 4:
                    return Color.FromArgb((int)(t * 255.0f), (int)(p * 255.0f), (int)(v * 255.0f));
                case 5:
                    return Color.FromArgb((int)(v * 255.0f), (int)(p * 255.0f), (int)(q * 255.0f));
            }
            // Only reached when the sector falls outside 0 to 5, such as for a negative hue.
            return Color.Empty;
        }

        /// <summary>
        /// Unhooks ViewBox first so it never paints a disposed bitmap; the form's Dispose also
        /// calls this. The directory list is left untouched.
        /// </summary>
        private void DisposeAllBitmaps()
        {
            ShowImage(null);
            InfoLabel.Text = "";
            MaskInfoLabel.Text = "";

            if (_DisplayBitmap != null)
            {
                _DisplayBitmap.Dispose();
                _DisplayBitmap = null;
            }

            if (_Bitmap != null)
            {
                _Bitmap.Dispose();
                _Bitmap = null;
            }

            if (_Mask != null)
            {
                _Mask.Dispose();
                _Mask = null;
            }

            if (_RLEBitmap != null)
            {
                _RLEBitmap.Dispose();
                _RLEBitmap = null;
            }
        }

        /// <summary>
        /// Called at the start of every UpdateImage; only the form's own tinted copy is disposed.
        /// </summary>
        private void DisposeDisplayBitmap()
        {
            ShowImage(null);

            if (_DisplayBitmap != null)
            {
                _DisplayBitmap.Dispose();
                _DisplayBitmap = null;
            }
        }

        /// <summary>
        /// Leaves an imported RLE's mask alone, since that belongs to _RLEBitmap.
        /// </summary>
        private void DisposeMask()
        {
            MaskInfoLabel.Text = "";

            if (_Mask != null)
            {
                _Mask.Dispose();
                _Mask = null;
            }
        }

        /// <summary>
        /// The tinted copy when one exists; otherwise the loaded image.
        /// </summary>
        private Bitmap VisibleImage
        {
            get
            {
                if (_DisplayBitmap != null)
                    return _DisplayBitmap;
                return LoadedImage;
            }
        }

        /// <summary>
        /// An opened image takes precedence over an imported RLE, though loading normally leaves
        /// only one of them set.
        /// </summary>
        private Bitmap LoadedImage
        {
            get
            {
                if (_Bitmap != null)
                    return _Bitmap;
                if (_RLEBitmap != null)
                    return _RLEBitmap.Image;
                return null;
            }
        }

        /// <summary>
        /// A mask opened from file overrides the mask carried inside an imported RLE.
        /// </summary>
        private Bitmap LoadedMask
        {
            get
            {
                if (_Mask != null)
                    return _Mask;
                if (_RLEBitmap != null)
                    return _RLEBitmap.Mask;
                return null;
            }
        }
    }
}
