using System.Collections;
using System.Linq;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;

namespace WorkSpacesClient.macOS.InSession.Mouse
{
    /// <summary>
    /// Turns the workspace's cursor shapes into cursor images for the session windows.
    /// </summary>
    public static class CursorManager
    {
        private const int BytesPerPixel = 4;

        /// <summary>A 32-bit shape: its data are the BGRA pixels.</summary>
        public static void CreateImageCursor(ShapeData cursorShape, IMacOsWindowManager windowManager)
        {
            int width = (int)cursorShape.Width, height = (int)cursorShape.Height;
            if (cursorShape.Data == null || width <= 0 || height <= 0 || cursorShape.Data.Length < width * height * BytesPerPixel)
            {
                Log.Error("Cursor shape has invalid dimensions or no data");
                windowManager.SetDefaultCursor();
                return;
            }
            windowManager.SetCursor(cursorShape.Data.Take(width * height * BytesPerPixel).ToArray(), width, height, (int)cursorShape.HotX, (int)cursorShape.HotY);
        }

        /// <summary>
        /// A monochrome shape: an XOR mask, then an AND mask, each row padded to 32 bits. AND 0 is
        /// the colour of the XOR bit (black or white); AND 1 with XOR 0 is transparent; AND 1 with
        /// XOR 1, which inverts the screen, is shown black.
        /// </summary>
        public static void CreateMaskedCursor(ShapeData cursorShape, IMacOsWindowManager windowManager)
        {
            int width = (int)cursorShape.Width, height = (int)cursorShape.Height;
            var data = cursorShape.Data;
            var rowBits = (width + 31) / 32 * 32;
            if (data == null || width <= 0 || height <= 0 || data.Length < 2 * rowBits / 8 * height)
            {
                Log.Error("Cursor shape has invalid dimensions or no data");
                windowManager.SetDefaultCursor();
                return;
            }
            var xorBits = new BitArray(data.Take(data.Length / 2).Select(ReverseBits).ToArray());
            var andBits = new BitArray(data.Skip(data.Length / 2).Select(ReverseBits).ToArray());
            var pixels = new byte[width * height * BytesPerPixel];
            for (var row = 0; row < height; row++)
            {
                for (var column = 0; column < width; column++)
                {
                    var bit = row * rowBits + column;
                    var pixel = (row * width + column) * BytesPerPixel;
                    if (andBits[bit] && !xorBits[bit]) continue;
                    var white = !andBits[bit] && xorBits[bit];
                    pixels[pixel] = pixels[pixel + 1] = pixels[pixel + 2] = white ? (byte)255 : (byte)0;
                    pixels[pixel + 3] = 255;
                }
            }
            windowManager.SetCursor(pixels, width, height, (int)cursorShape.HotX, (int)cursorShape.HotY);
        }

        public static void ShowInvisibleCursor(IMacOsWindowManager windowManager) => windowManager.HideCursor();

        private static byte ReverseBits(byte b)
        {
            byte result = 0;
            for (var i = 0; i < 8; i++)
            {
                result = (byte)((result << 1) | ((b >> i) & 1));
            }
            return result;
        }
    }
}
