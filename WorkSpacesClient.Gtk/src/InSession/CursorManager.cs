/*
 * Turns cursor shapes received from the protocol into Gdk cursors for the session window.
 * CreateCursor checks the shape and picks a path. Color shapes and 32-bit alpha shapes are wrapped
 * directly as RGBA pixbufs by CreateImageCursor. 1-bit AND/XOR shapes are first expanded into an
 * RGBA buffer by CreateMaskedCursor, which then hands off to CreateImageCursor. Anything else gets
 * a shared default cursor that is created on first use.
 */
using System;
using System.Collections;
using System.Linq;
using Gdk;
using PixbufColorspace = Gdk.Colorspace;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;


namespace WorkSpacesClient.Gtk.InSession
{
    public static class CursorManager
    {
        /// <summary>
        /// Created the first time DefaultCursor is read and reused after that, so every fallback
        /// path hands out the same Cursor instance.
        /// </summary>
        private static Cursor _defaultCursor;

        private static Cursor DefaultCursor
        {
            get => _defaultCursor ?? (_defaultCursor = new Cursor(Display.Default, "default"));
        }

        /// <summary>
        /// The checks run in order: validity first, then data type, then AND depth for alpha data.
        /// Color data and alpha data with AND depth 32 are wrapped as RGBA directly. Alpha data
        /// with AND depth 1 is expanded from masks. Invalid data, other types and other depths get
        /// the default cursor.
        /// </summary>
        public static Cursor CreateCursor(ShapeData cursorShape)
        {
            cursorShape.LogCursorSummary();

            Cursor resultCursor = null;

            if (!cursorShape.IsValid())
            {
                Log.Verbose("Invalid Cursor Data Received. Defaulting to Arrow Cursor");
                resultCursor = DefaultCursor;
            }
            else if (cursorShape.ShapeDataType == ShapeDataType.Color)
            {
                resultCursor = CreateImageCursor(cursorShape);
            }
            else if (cursorShape.ShapeDataType != ShapeDataType.Alpha)
            {
                Log.Verbose("Unsupported Cursor Data Received. Defaulting to Arrow Cursor");
                resultCursor = DefaultCursor;
            }
            else if (cursorShape.AndDepth == 1)
            {
                resultCursor = CreateMaskedCursor(cursorShape);
            }
            else if (cursorShape.AndDepth == 32)
            {
                resultCursor = CreateImageCursor(cursorShape);
            }
            else
            {
                Log.Verbose("Invalid Cursor Data Received (and case not caught as expected). Defaulting to Arrow Cursor");
                resultCursor = DefaultCursor;
            }

            return resultCursor;
        }

        /// <summary>
        /// Data must hold tightly packed 4-byte pixels, one row after another. The rowstride is
        /// Width * 4, so a 32x32 cursor needs 4096 bytes, with 128 bytes per row. The hotspot comes
        /// from HotX and HotY.
        /// </summary>
        public static Cursor CreateImageCursor(ShapeData cursorShape)
        {
            var cursorPixbuf = new Pixbuf(
                cursorShape.Data,
                PixbufColorspace.Rgb, 
                true,
                8, 
                Convert.ToInt32(cursorShape.Width), 
                Convert.ToInt32(cursorShape.Height), 
                Convert.ToInt32(cursorShape.Width) * 4);

            return new Cursor(
                Display.Default, 
                cursorPixbuf,
                Convert.ToInt32(cursorShape.HotX),
                Convert.ToInt32(cursorShape.HotY));
        }

        /// <summary>
        /// The first half of Data is the AND mask and the second half the XOR mask, one bit per
        /// pixel. Each pixel becomes 4 bytes that start at zero. AND 0 with XOR 0 gives opaque
        /// black, AND 0 with XOR 1 gives opaque white, AND 1 with XOR 1 gives opaque black, and AND
        /// 1 with XOR 0 stays fully transparent.
        /// </summary>
        public static Cursor CreateMaskedCursor(ShapeData cursorShape)
        {
            var data = cursorShape.Data;
            var width = Convert.ToInt32(cursorShape.Width);
            var height = cursorShape.Height;

            // the image mask is packed as bits and organized into 4 byte blocks, reverse the bits and split the and
            // and xor masks
            var dataAnd = data.Take(data.Length / 2).Select(ReverseBits).ToArray();
            var dataXor = data.Skip(data.Length / 2).Select(ReverseBits).ToArray();
            
            // Mask rows are padded to a multiple of 32 bits, so this many bits are skipped after
            // each row; for width 20 it is 12, and for width 32 it is 0.
            var pad = (32 - width % 32) % 32;

            // BitArray numbers bits from the lowest bit of each byte. After ReverseBits, the high
            // bit of each source byte is the one read first.
            var andMask = new BitArray(dataAnd);
            var xorMask = new BitArray(dataXor);

            // The local reference now points to a zeroed buffer of 4 bytes per pixel. Pixels that
            // no branch touches stay all zero.
            data = new byte[width * height * 4];

            // Both masks share one layout, so this single index walks the AND and XOR bits in
            // step.
            var andIndex = 0;            
            for (var pixel = 0; pixel < width * height; pixel++)
            {
                var index = pixel * 4;
                var indexB = index + 0;
                var indexG = index + 1;
                var indexR = index + 2;
                var indexA = index + 3;

                if (!andMask[andIndex] && !xorMask[andIndex])
                {
                    data[indexA] = 0xff;
                }
                else if (!andMask[andIndex] && xorMask[andIndex])
                {
                    // All three colour bytes are set together, so the order of the colour channels
                    // has no effect on a black or white result.
                    data[indexB] = 0xff;
                    data[indexG] = 0xff;
                    data[indexR] = 0xff;
                    data[indexA] = 0xff;
                }
                else if (andMask[andIndex] && xorMask[andIndex])
                {
                    data[indexA] = 0xff;
                }
                ++andIndex;

                // At the last pixel of each row, the index jumps over that row's padding bits.
                if (pixel % width == width - 1)
                {
                    andIndex += pad;
                }
            }

            // Writes the expanded buffer back into the caller's ShapeData, so after this call its
            // Data no longer holds the masks.
            cursorShape.Data = data;

            return CreateImageCursor(cursorShape);
        }

        /// <summary>
        /// Mirrors the bit order of one byte: 0x80 becomes 0x01, 0x01 becomes 0x80, and 0xC0
        /// becomes 0x03. Each step shifts the result right, then sets its top bit when the current
        /// input bit, scanned from high to low, is set.
        /// </summary>
        private static byte ReverseBits(byte b)
        {
            byte reversed = 0;
            var mask = 0x80;
            for (mask = 0x80; mask > 0; mask >>= 1)
            {
                reversed >>= 1;
                if ((b & mask) != 0)
                {
                    reversed |= 0x80;
                }
            }

            return reversed;
        }
    }
}
