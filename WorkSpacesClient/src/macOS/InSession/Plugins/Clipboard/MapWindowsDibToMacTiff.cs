/*
 * Converts host DIB data for the Mac TIFF type in two steps. The background step rebuilds a BMP
 * file by putting a computed file header in front of the DIB. The main-thread step lets AppKit
 * decode that BMP and re-encode it as TIFF, returning null if decoding throws.
 */
using System;
using System.IO;
using AppKit;
using Foundation;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.InSession.Plugins.Clipboard;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.macOS.InSession.Plugins.Clipboard
{
    public class MapWindowsDibToMacTiff: IClipboardMapWindowsToMac
    {
        public ClipboardFormat WindowsType => SupportedClipboardFormats.ImageFormat;
        
        public string MacType => NSPasteboard.NSPasteboardTypeTIFF;

        public byte[] MapViaBackgroundThread(MemoryStream buffer)
        {
            var fileHeader = new BitmapFileHeader();
            int bitmapFileHeaderSize = System.Runtime.InteropServices.Marshal.SizeOf(fileHeader);

            // Room for the file header is left at the front, and the DIB bytes after the stream's
            // current position go behind it; the header bytes are filled in last.
            byte[] returnValue = new byte[buffer.Length + bitmapFileHeaderSize - buffer.Position];
            byte[] dibSection = buffer.GetRemainingBytes();
            Array.Copy(dibSection, 0, returnValue, bitmapFileHeaderSize, dibSection.Length);

            fileHeader.bfType = 0x4D42; // "BM"
            fileHeader.bfSize = (uint)returnValue.Length;
            // Reads the DIB's first four bytes, its header size, and adds any bit-field masks, the
            // color table and the file header size to get the pixel data offset.
            var dataOffset = BitConverter.ToUInt32(returnValue, bitmapFileHeaderSize);
            // A 12-byte core header keeps its bit count at offset 10 and uses 3-byte color
            // entries; for example 8 bits gives 12 + 3 * 256 = 780.
            if (dataOffset == 12)
            {
                int coreBitCount = BitConverter.ToUInt16(returnValue, bitmapFileHeaderSize + 10);
                dataOffset += (coreBitCount != 0 && coreBitCount <= 8) ? 3u * (1u << coreBitCount) : 0u;
            }
            else
            {
                int bitCount = BitConverter.ToUInt16(returnValue, bitmapFileHeaderSize + 14);
                uint compression = BitConverter.ToUInt32(returnValue, bitmapFileHeaderSize + 16);
                // Colors-used at offset 32 is read only when the header is long enough to hold it.
                uint colorsUsed = dataOffset >= 36 ? BitConverter.ToUInt32(returnValue, bitmapFileHeaderSize + 32) : 0u;
                if (dataOffset == 40 && compression == 3) dataOffset += 12;
                else if (dataOffset == 40 && compression == 6) dataOffset += 16;
                // A nonzero colors-used count sets the table length; otherwise bit counts 1 to 8
                // imply 2^bitCount four-byte entries. For example, a 40-byte 8-bit header gives 40
                // + 4 * 256 = 1064, and a 24-bit one stays 40.
                dataOffset += 4u * (colorsUsed != 0 ? colorsUsed : ((bitCount != 0 && bitCount <= 8) ? 1u << bitCount : 0u));
            }
            fileHeader.bfOffBits = dataOffset + (uint)bitmapFileHeaderSize;

            var headerBytes = Serialiser.Serialise<BitmapFileHeader>(fileHeader);
            Array.Copy(headerBytes, returnValue, bitmapFileHeaderSize);

            return returnValue;
        }

        public byte[] MapViaMainThread(byte[] buffer)
        {
            try
            {
                return new NSBitmapImageRep(NSData.FromArray(buffer)).TiffRepresentation.ToArray();
            }
            catch(Exception)
            {
                Log.Debug("Clipboard: Invalid bitmap retrieved on clipboard, causing get tiff representation to fail");
                return null;
            }
        }
    }
}
