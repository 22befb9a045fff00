/*
 * Describes a cursor shape and its pixel data. IsValid accepts a Null shape at once, and otherwise
 * only a Color shape whose byte count matches its XOR and AND planes, stays within fixed plane
 * limits and uses an accepted pair of depths.
 */
using System.Runtime.CompilerServices;

namespace WorkSpacesClient.Common.Protocol
{
    public class ShapeData
    {
        public ShapeDataType ShapeDataType { get; set; }
        public CursorFormat CursorFormat { get; set; }
        public uint HotX { get; set; }
        public uint HotY { get; set; }
        public uint Width { get; set; }
        public uint Height { get; set; }
        public byte AndDepth { get; set; }
        public byte XorDepth { get; set; }
        public byte[] Data { get; set; }
        public uint DataSizeInBytes { get; set; }

        public bool IsValid()
        {
            if (ShapeDataType == ShapeDataType.Null)
                return true;

            if (ShapeDataType != ShapeDataType.Color)
                return false;

            // Each row is padded to a 32-bit boundary. Example: width 32 at depth 32 gives (1024 +
            // 31) / 32 = 32 words, or 128 bytes per row, and 32 rows make 4096 bytes, exactly the
            // limit below.
            var xorSizePerLine = ((Width * XorDepth + 31) / 32) * 4;
            var xorSize = xorSizePerLine * Height;

            // Example: width 32 at depth 1 gives (32 + 31) / 32 = 1 word, or 4 bytes per row, and
            // 32 rows make 128 bytes, exactly the AND limit.
            var andSizePerLine = ((Width * AndDepth + 31)/32) * 4;
            var andSize = (andSizePerLine) * Height;

            if ((xorSize + andSize) != DataSizeInBytes)
                return false;

            if ((xorSize > (0x1000)) || (andSize > (0x80)))
                return false;

            // Accepted depths are a 1-bit AND with a 1-bit XOR, or a 32-bit AND with any XOR
            // depth.
            if ((AndDepth == 1 && XorDepth == 1) || AndDepth == 32)
                return true;
            return false;
        }
    }
}
