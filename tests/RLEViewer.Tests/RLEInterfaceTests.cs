/*
 * Round-trip tests of RLEInterface: a bitmap is written with WriteRLE to a temporary file and read
 * back with ReadRLE. Its pixels, mask and tag are then compared against the source, while damaged
 * files and unsuitable inputs must throw. xUnit builds a new instance for each test, so each test
 * gets its own temporary file, which Dispose removes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace RLEViewer.Tests
{
    public class RLEInterfaceTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the empty file at once, so the path exists before any test
        /// writes to it.
        /// </summary>
        private readonly string _File = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_File);
        }

        /// <summary>
        /// The first row is the baseline and each later row changes exactly one argument, so a
        /// failure points at that option.
        /// </summary>
        [Theory]
        [InlineData(RLEType.PalettedRLE, true, false, true, RLEPaletteDepth.Use32Bit)]
        [InlineData(RLEType.TrueColorRLE, true, false, true, RLEPaletteDepth.Use32Bit)]
        [InlineData(RLEType.PalettedRLE, false, false, true, RLEPaletteDepth.Use32Bit)]
        [InlineData(RLEType.PalettedRLE, true, true, true, RLEPaletteDepth.Use32Bit)]
        [InlineData(RLEType.PalettedRLE, true, false, false, RLEPaletteDepth.Use32Bit)]
        [InlineData(RLEType.PalettedRLE, true, false, true, RLEPaletteDepth.Use16Bit)]
        public void EachExportOptionReadsBack(RLEType type, bool useTransparency, bool useAlpha, bool useTeamColor, RLEPaletteDepth depth)
        {
            using (Bitmap sprite = Viewer.Sprite())
            using (Bitmap mask = Viewer.SpriteMask())
            {
                RLEInterface.WriteRLE(sprite, mask, _File, new RLEExportOptions(type, useTransparency, useAlpha, useTeamColor, depth));
                using (RLEBitmap rle = RLEInterface.ReadRLE(_File))
                {
                    Assert.Equal(type.ToString(), rle.Image.Tag);
                    // A mask is read back only when team colour was exported.
                    Assert.Equal(useTeamColor, rle.Mask != null);
                    // 16-bit palette entries keep the top 5, 6 and 5 bits of red, green and blue.
                    int channels = depth == RLEPaletteDepth.Use16Bit ? 0xF8FCF8 : 0xFFFFFF;
                    for (int i = 0; i < 6; i++)
                    {
                        Color color = sprite.GetPixel(i % 3, i / 3);
                        // Only sprite pixel 1 has alpha 0; the half-transparent pixel 2 is still
                        // stored.
                        bool skipped = useTransparency && color.A == 0;
                        // Skipped pixels read back as 0. The others take the source alpha only
                        // with useAlpha, else 255. For pixel 2 (128, 10, 20, 30) without alpha at
                        // 16 bit: 0xFF000000 | (0x0A141E & 0xF8FCF8) = 0xFF081418.
                        Assert.Equal(skipped ? 0 : ((useAlpha ? color.A : 255) << 24) | (color.ToArgb() & channels), rle.Image.GetPixel(i % 3, i / 3).ToArgb());
                        if (useTeamColor)
                            Assert.Equal(skipped ? 0 : mask.GetPixel(i % 3, i / 3).R, rle.Mask.GetPixel(i % 3, i / 3).R);
                    }
                }
            }
        }

        [Fact]
        public void RunsLongerThan255PixelsReadBack()
        {
            // 300 transparent pixels form one run longer than 255. They are followed by 300 opaque
            // pixels whose red cycles through 200 values, which stays within a 256-colour palette.
            Color[] line = Enumerable.Range(0, 600).Select(i => i < 300 ? Color.Transparent : Color.FromArgb(255, i % 200, 0, 0)).ToArray();
            using (Bitmap bitmap = Viewer.Picture(600, line))
            {
                RLEInterface.WriteRLE(bitmap, null, _File, new RLEExportOptions(RLEType.PalettedRLE, true, false, false, RLEPaletteDepth.Use32Bit));
                using (RLEBitmap rle = RLEInterface.ReadRLE(_File))
                    Assert.Equal(line.Select(c => c.A == 0 ? 0 : c.ToArgb()), Enumerable.Range(0, 600).Select(x => rle.Image.GetPixel(x, 0).ToArgb()));
            }
        }

        [Fact]
        public void RejectsFilesThatAreCutShortOrDamagedAndImagesItCannotWrite()
        {
            RLEExportOptions options = new RLEExportOptions(RLEType.TrueColorRLE, true, false, true, RLEPaletteDepth.Use32Bit);
            using (Bitmap sprite = Viewer.Sprite())
            {
                RLEInterface.WriteRLE(sprite, null, _File, options);
                byte[] data = File.ReadAllBytes(_File);
                // Dropping the last byte must give the cut-short message.
                File.WriteAllBytes(_File, data.Take(data.Length - 1).ToArray());
                Assert.Equal("RLE file is cut short.", Assert.Throws<InvalidDataException>(() => RLEInterface.ReadRLE(_File)).Message);

                // A header 1 pixel wide no longer holds the lines' runs.
                BitConverter.GetBytes(1).CopyTo(data, 6);
                // data still holds the complete file, so the changed width is the only damage.
                File.WriteAllBytes(_File, data);
                Assert.Throws<InvalidDataException>(() => RLEInterface.ReadRLE(_File));

                using (Bitmap rgb = new Bitmap(3, 2, PixelFormat.Format24bppRgb))
                    Assert.Throws<ArgumentException>(() => RLEInterface.WriteRLE(rgb, null, _File, options));
                using (Bitmap mask = new Bitmap(2, 2))
                    Assert.Throws<ArgumentException>(() => RLEInterface.WriteRLE(sprite, mask, _File, options));
            }
        }
    }
}
