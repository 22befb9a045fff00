/*
 * Reads and writes the eight-byte header that begins every clipboard channel message. It holds the
 * message type as a 32-bit value, then the body size in bytes, which excludes the header itself.
 * Both fields use BitConverter's machine byte order.
 */
using System;
using System.IO;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    public class ClipboardMessageHeader
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2, which are the type codes on the wire, so
        /// reordering them changes the protocol.
        /// </summary>
        public enum ClipboardMessageHeaderTypes
        {
            kSetFormats,
            kGetData,
            kSetData
        }

        private const int SizeOfUint = sizeof(uint);

        public const int MessageSizeInBytes = sizeof(uint) + sizeof(uint);
        public ClipboardMessageHeaderTypes MessageType { get; private set; }
        public uint MessageBodySize { get; private set; }

        public ClipboardMessageHeader(ClipboardMessageHeaderTypes messageType, uint messageBodySize)
        {
            MessageType = messageType;
            MessageBodySize = messageBodySize;
        }

        public static ClipboardMessageHeader Create(byte[] memory)
        {
            // Create also returns null when the type code is not 0, 1 or 2.
            if (memory.Length != MessageSizeInBytes)
            {
                return null;
            }

            var messageType = BitConverter.ToInt32(memory, 0);
            var messageSize = BitConverter.ToUInt32(memory, SizeOfUint);

            if (!Enum.IsDefined(typeof(ClipboardMessageHeaderTypes), messageType))
            {
                return null;
            }

            return new ClipboardMessageHeader((ClipboardMessageHeaderTypes)messageType, messageSize);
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

            var enumAsUint = (uint)MessageType;
            memoryStream.Write(BitConverter.GetBytes(enumAsUint), 0, SizeOfUint);
            memoryStream.Write(BitConverter.GetBytes(MessageBodySize), 0, SizeOfUint);

            return true;
        }
    }
}
