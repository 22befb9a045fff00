/*
 * Bitmap compression modes and the bitmap file header layout for clipboard image data.
 */
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    public enum BitmapCompressionMode : uint
    {
        BI_RGB = 0,
        BI_RLE8 = 1,
        BI_RLE4 = 2,
        BI_BITFIELDS = 3,
        BI_JPEG = 4,
        BI_PNG = 5
    }

    /// <summary>
    /// Pack = 2 makes the header 14 bytes (2+4+2+2+4); default packing would add padding after
    /// bfType.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct BitmapFileHeader
    {
        public ushort bfType;
        public uint bfSize;
        public ushort bfReserved1;
        public ushort bfReserved2;
        public uint bfOffBits;
    }
}
