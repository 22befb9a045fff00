/*
 * Turns Mac TIFF pasteboard data into a Windows DIB: AppKit re-encodes it as a BMP file, and the
 * leading file header, sized by Marshal.SizeOf of BitmapFileHeader, is cut off so only the info
 * header, colors and pixels remain.
 */
using System;
using AppKit;
using Foundation;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapMacTifftoWindowsDib : IClipboardMapMacToWindows
    {
        public ClipboardFormat WindowsType => SupportedClipboardFormats.ImageFormat;

        public string MacType => NSPasteboard.NSPasteboardTypeTIFF;

        public byte[] Map(byte[] macClipboardData)
        {
            byte[] bitmapImgBytes = new NSBitmapImageRep(NSData.FromArray(macClipboardData)).RepresentationUsingTypeProperties(NSBitmapImageFileType.Bmp).ToArray();
            int bitmapFileHeaderSize = Marshal.SizeOf(new BitmapFileHeader());
            byte[] dibData = new byte[bitmapImgBytes.Length - bitmapFileHeaderSize];
            Array.Copy(bitmapImgBytes, bitmapFileHeaderSize, dibData, 0, bitmapImgBytes.Length - bitmapFileHeaderSize);
            return dibData;
        }
    }
}
