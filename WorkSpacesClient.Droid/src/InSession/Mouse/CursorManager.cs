/*
 * Turns cursor shapes received from the remote session into Android pointer icons.
 * CreateAlphaCursor takes 32-bit pixels stored as blue, green, red, alpha bytes and packs them
 * into ARGB integers. It then scales the bitmap and its hotspot by display density and hands both
 * to the window manager. CreateColorCursor instead decodes a buffer of two equal halves of 1-bit
 * masks into that same 32-bit layout. It stores the result in the shape's Data and calls
 * CreateAlphaCursor, so both paths end in one place.
 */
using System;
using System.Collections;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using AndroidX.Core.View;
using WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;

namespace WorkSpacesClient.Droid.InSession.Mouse
{
    public static class CursorManager
    {
        /// <summary>
        /// Only densities above this factor cause scaling; at 1.0 or below the bitmap keeps its
        /// native size.
        /// </summary>
        static readonly int MIN_DENSITY_FACTOR = 1;
        /// <summary>
        /// Each pixel takes four bytes ordered blue, green, red, alpha, both in incoming alpha data
        /// and in the buffer CreateColorCursor builds.
        /// </summary>
        static readonly int BYTES_PER_PIXEL = 4;

        /// <summary>
        /// Updates the cursor bitmap and shows the cursor
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cursorShape"></param>
        /// <param name="windowManager"></param>
        public static void CreateAlphaCursor(Context context, Common.Protocol.ShapeData cursorShape, IDroidWindowManager windowManager)
        {
            int bitmapWidth = (int)cursorShape.Width;
            int bitmapHeight = (int)cursorShape.Height;
            int pixelSize = 8; // number of bits per pixel
            int iconSize = 32;
            int width = bitmapWidth * BYTES_PER_PIXEL;

            var bitmap = cursorShape.Data;
            // Rejects missing data and non-positive sizes before any array is allocated or
            // indexed.
            if (bitmap == null || bitmapWidth <= 0 || bitmapHeight <= 0)
            {
                Common.Infrastructure.Diagnostics.Log.Error("Cursor shape has invalid dimensions or no data");
                return;
            }

            var cursorBitmap = getAlphaCursorBitmap(bitmap);
            // CreateBitmap reads width times height entries, so the converted pixels must cover
            // that count. The product is taken as long so large sizes cannot overflow int. A 32 by
            // 32 cursor needs 4096 bytes, which convert to 1024 pixels.
            if (cursorBitmap != null && (long)bitmapWidth * bitmapHeight > cursorBitmap.Length)
            {
                Common.Infrastructure.Diagnostics.Log.Error("Cursor shape data is smaller than its dimensions");
                return;
            }
            if (cursorBitmap != null)
            {
                var displayDensity = context.Resources.DisplayMetrics.Density;
                Common.Infrastructure.Diagnostics.Log.Info("Device density is:" + displayDensity, Array.Empty<object>());
                var cursor = Android.Graphics.Bitmap.CreateBitmap(cursorBitmap, bitmapWidth, bitmapHeight, Android.Graphics.Bitmap.Config.Argb8888);
                if (cursor != null)
                {
                    var hotX = (float)cursorShape.HotX;
                    var hotY = (float)cursorShape.HotY;
                    // With density 2.0, a 32 by 32 cursor with hotspot (5, 3) becomes 64 by 64
                    // with hotspot (10, 6).
                    if (displayDensity > MIN_DENSITY_FACTOR)
                    {
                        var scaledWidth = (int)(bitmapWidth * displayDensity);
                        var scaledHeight = (int)(bitmapHeight * displayDensity);
                        // Filtering is off, so pixels are duplicated rather than blended.
                        cursor = Android.Graphics.Bitmap.CreateScaledBitmap(cursor, scaledWidth, scaledHeight, false);
                        hotX *= displayDensity;
                        hotY *= displayDensity;
                    }
                    // The hotspot is scaled with the bitmap, so it stays at the same point of the
                    // visible cursor.
                    windowManager.SetCursor(cursor, PointerIconCompat.Create(cursor, hotX, hotY));
                }
            }
        }

        private static int[] getAlphaCursorBitmap(byte[] bitmap)
        {
            // Trailing bytes that do not fill a whole pixel are ignored, so a 10-byte buffer
            // yields two pixels.
            int[] paddedPixels = new int[bitmap.Length / BYTES_PER_PIXEL];
            int pixelIndex = 0;
            // Generate Alpha bitmap
            for (int i = 0; i + BYTES_PER_PIXEL <= bitmap.Length; i += BYTES_PER_PIXEL)
            {
                int blue = bitmap[i] & 0xFF;
                int green = bitmap[i + 1] & 0xFF;
                int red = bitmap[i + 2] & 0xFF;
                int alpha = bitmap[i + 3] & 0xFF;
                // Reorders the stored blue, green, red, alpha bytes into the single ARGB integer
                // that Android bitmaps use.
                paddedPixels[pixelIndex++] = (int)Android.Graphics.Color.Argb(alpha, red, green, blue);
            }
            return paddedPixels;
        }

        /// <summary>
        /// Create a new cursor (combine the xor and AND mask for color cursor)
        /// https://technet.microsoft.com/en-us/library/ff729642.aspx?f=255&MSPPError=-2147217396
        /// </summary>
        /// <param name="context"></param>
        /// <param name="cursorShape"></param>
        /// <param name="windowManager"></param>
        public static void CreateColorCursor(Context context, Common.Protocol.ShapeData cursorShape, IDroidWindowManager windowManager)
        {
            var cursorArray = cursorShape.Data;
            var cursorWidth = (int)cursorShape.Width;
            var cursorHeight = cursorShape.Height;

            if (cursorArray == null || cursorWidth <= 0 || cursorHeight == 0)
            {
                Common.Infrastructure.Diagnostics.Log.Error("Cursor shape has invalid dimensions or no data");
                return;
            }

            // The first half of the data is the XOR mask and the second half is the AND mask.
            // BitArray reads each byte from its lowest bit, so every byte is bit-reversed first to
            // make bit index 0 the leftmost pixel of a row.
            byte[] xorMask = cursorArray.Take(cursorArray.Length / 2).Select(ReverseBits).ToArray();
            byte[] andMask = cursorArray.Skip(cursorArray.Length / 2).Select(ReverseBits).ToArray();

            // Each mask row is padded to a 32-bit boundary. A width of 20 gives 12 padding bits,
            // while a width of 32 gives 0.
            int andPadding = (32 - (cursorWidth % 32)) % 32;
            BitArray xorBits = new BitArray(xorMask);
            BitArray andBits = new BitArray(andMask);

            // The last row needs no trailing padding. For width 20 and height 2 this is 32 + 20 =
            // 52 bits, so each mask must hold at least 7 bytes.
            long requiredBits = (long)(cursorWidth + andPadding) * (cursorHeight - 1) + cursorWidth;
            if (requiredBits > xorBits.Length || requiredBits > andBits.Length)
            {
                Common.Infrastructure.Diagnostics.Log.Error("Cursor shape data is smaller than its dimensions");
                return;
            }

            // New bytes start at zero, so any mask pair not matched below stays fully transparent;
            // that pair is XOR set with AND clear.
            cursorArray = new byte[cursorWidth * cursorHeight * BYTES_PER_PIXEL];
            int counter = 0;
            for (int i = 0; i < cursorWidth * cursorHeight; i++)
            {
                int byteIndex = i * BYTES_PER_PIXEL;
                int blueIndex = byteIndex;
                int greenIndex = byteIndex + 1;
                int redIndex = byteIndex + 2;
                int alphaIndex = byteIndex + 3;
                if (xorBits[counter] == false && andBits[counter] == false)
                {
                    // Both bits clear gives opaque black.
                    cursorArray[alphaIndex] = 255;
                }
                else if (xorBits[counter] == false && andBits[counter] == true)
                {
                    // AND set with XOR clear gives opaque white.
                    cursorArray[blueIndex] = 255;
                    cursorArray[greenIndex] = 255;
                    cursorArray[redIndex] = 255;
                    cursorArray[alphaIndex] = 255;
                }
                else if (xorBits[counter] == true && andBits[counter] == true)
                {
                    // opacity
                    cursorArray[alphaIndex] = 255;
                }
                counter++;
                // After the last pixel of each row, the counter skips that row's padding bits so
                // the next row starts on a 32-bit boundary.
                if (i % cursorWidth == cursorWidth - 1)
                {
                    counter += andPadding;
                }
            }
            // The decoded buffer replaces the caller's shape data, so the shape object itself is
            // changed before CreateAlphaCursor reads it.
            cursorShape.Data = cursorArray;
            CreateAlphaCursor(context, cursorShape, windowManager);
        }

        public static void ShowInvisibleCursor(IDroidWindowManager windowManager)
        {
            return;
        }

        private static byte ReverseBits(byte b)
        {
            byte inByte = 0;
            byte bit = 0;
            bit = 0x80;

            // The loop makes eight passes as bit moves from 0x80 down to 0x01. Each pass shifts
            // the result right and sets its top bit when the input bit is set, so the input's top
            // bit ends up lowest. For example, 0x06 becomes 0x60 and 0x01 becomes 0x80.
            for (; bit > 0; bit >>= 1)
            {
                inByte >>= 1;
                if ((b & bit) != 0) inByte |= 0x80;
            }
            return inByte;
        }
    }
}
