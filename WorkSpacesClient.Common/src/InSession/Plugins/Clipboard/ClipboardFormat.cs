/*
 * Represents one clipboard format, either a numeric standard format or a named registered format,
 * and converts it to and from the clipboard channel's byte layout. Create reads one entry from a
 * stream and Write appends one. Each entry starts with a flag byte whose lowest bit selects the
 * kind. Create returns null at end of stream and on a malformed entry, so callers can read a list
 * by calling it until it returns null.
 */
using System;
using System.IO;
using System.Text;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    public class ClipboardFormat
    {
        private const int SizeOfUint = sizeof(uint);
        /// <summary>
        /// Only bit 0 is tested on read, so any odd flag byte is read as a registered name,
        /// although Write only emits 0 or 1.
        /// </summary>
        private const byte FlagIsARegisteredFormat = 1;
        private const byte ClipboardStdFormatFlags = 0;
        private const byte ClipboardRegisteredFormatFlags = 1;

        /// <summary>
        /// Each constructor sets only one of the two properties, and a standard value takes
        /// precedence in Write, ToString and Equals.
        /// </summary>
        public uint? ClipboardStandardFormat { get; private set; }
        public string ClipboardRegisteredFormat { get; private set; }

        public ClipboardFormat(uint standardFormat)
        {
            ClipboardStandardFormat = standardFormat;
        }

        public ClipboardFormat(string registeredFormat)
        {
            ClipboardRegisteredFormat = registeredFormat;
        }

        public static ClipboardFormat Create(MemoryStream buffer)
        {
            var flags = buffer.ReadByte();

            if (flags == -1)
            {
                return null;
            }

            if ((Convert.ToByte(flags) & FlagIsARegisteredFormat) == 0)
            {
                var value = new byte[SizeOfUint];
                // A truncated four-byte value yields null rather than a partial format.
                if (buffer.Read(value, 0, SizeOfUint) != SizeOfUint)
                {
                    Log.Debug("GetFormats Mismatch, Early Termination");
                    return null;
                }

                return new ClipboardFormat(BitConverter.ToUInt32(value, 0));
            }

            var registeredFormat = "";
            // The name ends at a zero byte or at end of stream (ReadByte returns -1), and each
            // byte becomes the char with the same code.
            for (var aByte = buffer.ReadByte(); aByte > 0; aByte = buffer.ReadByte())
            {
                var convertedByte = Convert.ToByte(aByte);

                registeredFormat += Convert.ToChar(convertedByte).ToString();
            }

            if (registeredFormat == string.Empty)
            {
                Log.Debug("GetFormats Found Format with no name");
                return null;
            }

            return new ClipboardFormat(registeredFormat);
        }

        public bool Write(MemoryStream memoryStream)
        {
            if (memoryStream == null)
            {
                return false;
            }

            if (!memoryStream.CanWrite)
            {
                return false;
            }

            // Example: standard format 13 writes five bytes, 00 then 0D 00 00 00 on a
            // little-endian machine.
            if (ClipboardStandardFormat.HasValue)
            {
                memoryStream.WriteByte(ClipboardStdFormatFlags); //flags
                memoryStream.Write(BitConverter.GetBytes(ClipboardStandardFormat.Value), 0, SizeOfUint);
                return true;
            }

            if (!string.IsNullOrEmpty(ClipboardRegisteredFormat))
            {
                memoryStream.WriteByte(ClipboardRegisteredFormatFlags); //flags
                // "HTML Format" writes 13 bytes: flag 1, 11 name bytes and the zero terminator.
                var stringBytes = Encoding.ASCII.GetBytes(ClipboardRegisteredFormat);
                memoryStream.Write(stringBytes, 0, stringBytes.Length); //Name
                memoryStream.WriteByte(0);
                return true;
            }

            // Reached for a registered format built with a null or empty name, in which case
            // nothing is written.
            return false;
        }

        public override string ToString()
        {
            return ClipboardStandardFormat.HasValue ? ClipboardStandardFormat.Value.ToString() : ClipboardRegisteredFormat;
        }

        public override bool Equals(object obj)
        {
            var format = obj as ClipboardFormat;

            if (format == null)
            {
                return false;
            }

            if (ClipboardStandardFormat.HasValue != format.ClipboardStandardFormat.HasValue)
            {
                return false;
            }

            if (ClipboardStandardFormat.HasValue && format.ClipboardStandardFormat.HasValue)
            {
                return (ClipboardStandardFormat.Value == format.ClipboardStandardFormat.Value);
            }

            // Names are compared ordinally and case-sensitively.
            return (ClipboardRegisteredFormat == format.ClipboardRegisteredFormat);
        }
    }
}
