/*
 * Converts between .rle files and System.Drawing bitmaps. ReadRLE checks the header and the
 * declared length, expands the palette to RGB ints, and decodes every line into native buffers it
 * allocates: a 32bpp ARGB image and, when flagged, an 8-bit mask. It then wraps both buffers in
 * bitmaps and hands buffers and bitmaps to an RLEBitmap, which frees them on disposal. WriteRLE
 * collects pixels with GetPixel and encodes the lines in memory while it builds the palette, and
 * only then creates the file and writes the header, palette, offset table and lines. Both sides
 * use the same flag bits and the same record order: colour, then alpha, then mask byte.
 */
namespace RLEViewer {
    /// <summary>
    /// Reads and writes .rle files: a 20 byte header, the palette, one offset a line, then each
    /// line as (skip, count) pairs followed by count pixel records. The layout is in README.md.
    /// </summary>
    public static class RLEInterface {
        /// <summary>
        /// Bytes 0 and 1 hold 'R' and 'L'. An int32 length, width, height and flags follow at
        /// offsets 2, 6, 10 and 14, then an int16 palette count at 18.
        /// </summary>
        private const int HeaderSize = 20;

        /// <summary>
        /// The flag bits combine. 1 makes each record one palette index instead of three B, G, R
        /// bytes; 2 adds an alpha byte; 4 adds a mask byte; 8 stores palette entries in two bytes
        /// instead of four.
        /// </summary>
        private const int FlagPaletted = 1;

        private const int FlagAlpha = 2;

        private const int FlagMask = 4;

        private const int Flag16BitPalette = 8;

        public static unsafe RLEBitmap ReadRLE(string file) {
            byte[] data = System.IO.File.ReadAllBytes(file);
            // A file shorter than 20 bytes or with a wrong signature is rejected before any header
            // field is read, so the BitConverter calls below stay in range.
            if (data.Length < HeaderSize || data[0] != 'R' || data[1] != 'L') {
                throw new System.IO.InvalidDataException("Not a RLE file.");
            }
            int length = System.BitConverter.ToInt32(data, 2);
            int width = System.BitConverter.ToInt32(data, 6);
            int height = System.BitConverter.ToInt32(data, 10);
            int flags = System.BitConverter.ToInt32(data, 14);
            int paletteCount = System.BitConverter.ToInt16(data, 18);
            // More than 256 entries is refused because a paletted record is a single byte. The
            // count is read as a signed int16, which is why negative counts are checked too.
            if (width <= 0 || height <= 0 || paletteCount < 0 || paletteCount > 256) {
                throw new System.IO.InvalidDataException("Invalid RLE header.");
            }
            bool paletted = (flags & FlagPaletted) != 0;
            bool hasAlpha = (flags & FlagAlpha) != 0;
            bool hasMask = (flags & FlagMask) != 0;
            int entrySize = ((flags & Flag16BitPalette) != 0) ? 2 : 4;
            // This is where line data starts, and every line offset is added to it. With 16
            // four-byte entries and height 10 it is 20 + 64 + 40 = 124.
            long lineData = HeaderSize + (long)paletteCount * entrySize + (long)height * 4;
            // The length field counts the bytes after the header. It must fit in the file and
            // cover at least the palette and offset table, so those reads cannot run past the
            // array.
            if (length < 0 || data.Length < HeaderSize + (long)length || lineData > HeaderSize + (long)length) {
                throw new System.IO.InvalidDataException("RLE file is cut short.");
            }

            int[] palette = new int[paletteCount];
            for (int i = 0; i < paletteCount; i++) {
                int entry = HeaderSize + i * entrySize;
                if (entrySize == 2) {
                    int value = System.BitConverter.ToUInt16(data, entry);
                    // Expands R5G6B5 into 0x00RRGGBB with the low bits zero, so 0xFFFF gives
                    // 0xF8FCF8. The top byte stays 0 and alpha is added per pixel.
                    palette[i] = (((value >> 11) & 0x1F) << 19) | (((value >> 5) & 0x3F) << 10) | ((value & 0x1F) << 3);
                }
                else {
                    // Entry bytes are B, G, R; the fourth byte is ignored.
                    palette[i] = (data[entry + 2] << 16) | (data[entry + 1] << 8) | data[entry];
                }
            }

            // Mask rows are padded to a multiple of four bytes, as GDI+ requires for a stride, so
            // width 5 gives 8. Image rows of 4-byte pixels need no padding.
            int maskStride = (width + 3) & ~3;
            // The size is multiplied as ulong so a large width times height cannot overflow int.
            System.IntPtr imageBuffer = (System.IntPtr)NativeMethods.AllocateBuffer((System.UIntPtr)((ulong)width * (ulong)height * 4));
            System.IntPtr maskBuffer = hasMask ? (System.IntPtr)NativeMethods.AllocateBuffer((System.UIntPtr)((ulong)maskStride * (ulong)height)) : System.IntPtr.Zero;
            // This stays false until every line is decoded. The finally block then frees both
            // buffers on any exception; on success, ownership passes to the RLEBitmap.
            bool decoded = false;
            try {
                // A zero pointer is treated as a failed allocation.
                if (imageBuffer == System.IntPtr.Zero || (hasMask && maskBuffer == System.IntPtr.Zero)) {
                    throw new System.OutOfMemoryException();
                }
                for (int y = 0; y < height; y++) {
                    int* pixels = (int*)imageBuffer.ToPointer() + (long)y * width;
                    // Without a mask this pointer is computed but never dereferenced, because
                    // every mask write checks hasMask.
                    byte* maskLine = (byte*)maskBuffer.ToPointer() + (long)y * maskStride;
                    // Skipped pixels stay transparent and 0 in the mask.
                    for (int x = 0; x < width; x++) {
                        pixels[x] = 0;
                        if (hasMask) {
                            maskLine[x] = 0;
                        }
                    }
                    // Offsets are relative to lineData. One that points outside the array raises
                    // IndexOutOfRangeException, which is turned into InvalidDataException below.
                    long pos = lineData + System.BitConverter.ToInt32(data, HeaderSize + paletteCount * entrySize + y * 4);
                    int column = 0;
                    while (column < width) {
                        // Each run is a skip byte and a count byte. A line ends when its column
                        // reaches exactly width: at column 8 of width 10, skip 3 with count 0
                        // gives 11 > 10 and is rejected, while skip 2 with count 0 ends the line.
                        int skip = data[pos];
                        int count = data[pos + 1];
                        pos += 2;
                        column += skip;
                        if (column + count > width) {
                            throw new System.IO.InvalidDataException("RLE line is longer than the image.");
                        }
                        for (int i = 0; i < count; i++, column++) {
                            int color;
                            if (paletted) {
                                // An index at or past paletteCount falls outside the palette array
                                // and is reported as a damaged file.
                                color = palette[data[pos++]];
                            }
                            else {
                                color = (data[pos + 2] << 16) | (data[pos + 1] << 8) | data[pos];
                                pos += 3;
                            }
                            // Without an alpha byte, pixels decode as fully opaque.
                            int alpha = hasAlpha ? data[pos++] : 255;
                            pixels[column] = (alpha << 24) | color;
                            if (hasMask) {
                                maskLine[column] = data[pos++];
                            }
                        }
                    }
                }
                decoded = true;
            }
            catch (System.IndexOutOfRangeException) {
                // Any read past the data or the palette becomes this one exception, and the
                // finally block still frees the buffers.
                throw new System.IO.InvalidDataException("RLE file is damaged.");
            }
            finally {
                if (!decoded) {
                    NativeMethods.FreeBuffer(imageBuffer.ToPointer());
                    NativeMethods.FreeBuffer(maskBuffer.ToPointer());
                }
            }

            // The bitmap draws directly from imageBuffer with stride width*4, so the buffer must
            // live as long as the bitmap.
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(width, height, width * 4, System.Drawing.Imaging.PixelFormat.Format32bppArgb, imageBuffer);
            image.Tag = (paletted ? RLEType.PalettedRLE : RLEType.TrueColorRLE).ToString();
            System.Drawing.Bitmap mask = null;
            if (hasMask) {
                mask = new System.Drawing.Bitmap(width, height, maskStride, System.Drawing.Imaging.PixelFormat.Format8bppIndexed, maskBuffer);
                // Palette returns a copy, so the grey ramp is filled in and assigned back. Index i
                // then shows as grey level i.
                System.Drawing.Imaging.ColorPalette greys = mask.Palette;
                for (int i = 0; i < 256; i++) {
                    greys.Entries[i] = System.Drawing.Color.FromArgb(255, i, i, i);
                }
                mask.Palette = greys;
            }
            return new RLEBitmap(image, mask, imageBuffer, maskBuffer);
        }

        /// <summary>
        /// With transparency on, pixels of alpha 0 are written as skips.
        /// </summary>
        private static bool IsSkipped(int color, RLEExportOptions options) {
            // Only the alpha byte decides. With transparency off nothing is skipped and every
            // pixel becomes a record.
            return options.UseTransparency && (color >> 24) == 0;
        }

        public static void WriteRLE(System.Drawing.Bitmap image, System.Drawing.Bitmap mask, string file, RLEExportOptions options) {
            if (image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed && image.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb) {
                throw new System.ArgumentException("Image must be 8bpp indexed or 32bpp ARGB.");
            }
            if (mask != null && (mask.Width != image.Width || mask.Height != image.Height)) {
                throw new System.ArgumentException("Mask has different size than image.");
            }
            int width = image.Width;
            int height = image.Height;
            bool paletted = options.Type == RLEType.PalettedRLE;
            // The mask is written only when team colour is on and a mask was given; otherwise the
            // mask flag stays clear.
            bool useMask = options.UseTeamColor && mask != null;

            // Indexed images give their colours through the palette; the mask's value is its grey
            // level, as the viewer's 8bpp masks have a grey palette.
            int[] colors = new int[width * height];
            byte[] maskValues = new byte[width * height];
            for (int y = 0; y < height; y++) {
                for (int x = 0; x < width; x++) {
                    colors[y * width + x] = image.GetPixel(x, y).ToArgb();
                    if (useMask) {
                        maskValues[y * width + x] = mask.GetPixel(x, y).R;
                    }
                }
            }

            System.Collections.Generic.List<int> palette = new System.Collections.Generic.List<int>();
            System.Collections.Generic.Dictionary<int, int> paletteIndex = new System.Collections.Generic.Dictionary<int, int>();
            System.IO.MemoryStream lines = new System.IO.MemoryStream();
            int[] offsets = new int[height];
            for (int y = 0; y < height; y++) {
                // Offsets are relative to the start of the line stream, which matches lineData on
                // the reading side.
                offsets[y] = (int)lines.Length;
                int x = 0;
                while (x < width) {
                    int skip = 0;
                    // Runs are capped at 255 so skip and count each fit in one byte. 300 opaque
                    // pixels give (0,255) then (0,45), and 300 skipped ones give (255,0) then
                    // (45,0).
                    while (skip < 255 && x + skip < width && RLEInterface.IsSkipped(colors[y * width + x + skip], options)) {
                        skip++;
                    }
                    int count = 0;
                    while (count < 255 && x + skip + count < width && !RLEInterface.IsSkipped(colors[y * width + x + skip + count], options)) {
                        count++;
                    }
                    lines.WriteByte((byte)skip);
                    lines.WriteByte((byte)count);
                    x += skip;
                    for (int i = 0; i < count; i++, x++) {
                        int color = colors[y * width + x];
                        if (paletted) {
                            int index;
                            // Palette keys drop alpha, so colours that differ only in alpha share
                            // an index. Indices are given out in first-seen order.
                            if (!paletteIndex.TryGetValue(color & 0xFFFFFF, out index)) {
                                if (palette.Count == 256) {
                                    // This happens before File.Create, so a 257th colour leaves
                                    // the target file neither created nor overwritten.
                                    throw new System.InvalidOperationException("Image has more than 256 colors.");
                                }
                                index = palette.Count;
                                palette.Add(color & 0xFFFFFF);
                                paletteIndex.Add(color & 0xFFFFFF, index);
                            }
                            lines.WriteByte((byte)index);
                        }
                        else {
                            // Writing the low byte first gives B, G, R, the order ReadRLE expects.
                            lines.WriteByte((byte)color);
                            lines.WriteByte((byte)(color >> 8));
                            lines.WriteByte((byte)(color >> 16));
                        }
                        if (options.UseAlpha) {
                            lines.WriteByte((byte)(color >> 24));
                        }
                        if (useMask) {
                            lines.WriteByte(maskValues[y * width + x]);
                        }
                    }
                }
            }

            // The 16-bit palette applies only to paletted output, since true colour writes no
            // palette.
            bool use16Bit = paletted && options.PaletteDepth == RLEPaletteDepth.Use16Bit;
            int flags = (paletted ? FlagPaletted : 0) | (options.UseAlpha ? FlagAlpha : 0) | (useMask ? FlagMask : 0) | (use16Bit ? Flag16BitPalette : 0);
            using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(System.IO.File.Create(file))) {
                writer.Write((byte)'R');
                writer.Write((byte)'L');
                // Length counts everything after the header: 2 four-byte entries, height 3 and 40
                // line bytes give 8 + 12 + 40 = 60.
                writer.Write(palette.Count * (use16Bit ? 2 : 4) + height * 4 + (int)lines.Length);
                writer.Write(width);
                writer.Write(height);
                writer.Write(flags);
                writer.Write((short)palette.Count);
                foreach (int color in palette) {
                    // As a round trip, 0x123456 packs to 0x11AA and reads back as 0x103450, losing
                    // the low bits of each channel.
                    if (use16Bit) {
                        // R5G6B5 keeps the top bits of each channel.
                        writer.Write((ushort)((((color >> 19) & 0x1F) << 11) | (((color >> 10) & 0x3F) << 5) | ((color >> 3) & 0x1F)));
                    }
                    else {
                        writer.Write((byte)color);
                        writer.Write((byte)(color >> 8));
                        writer.Write((byte)(color >> 16));
                        // The fourth byte is 255, and ReadRLE ignores it.
                        writer.Write((byte)255);
                    }
                }
                foreach (int offset in offsets) {
                    writer.Write(offset);
                }
                // The line bytes go last, in the order their offsets were recorded.
                lines.WriteTo(writer.BaseStream);
            }
        }
    }
}
