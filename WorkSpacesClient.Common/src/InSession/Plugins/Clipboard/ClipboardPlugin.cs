/*
 * Reassembles clipboard channel messages from native chunks, decodes them and hands each host
 * request to the IClipboardPlugin implementation; it also builds outgoing messages. ReadData
 * appends each non-empty chunk to a shared buffer. A call with length zero marks the end of a
 * message, which is then checked against its header, dispatched by type and discarded. The
 * Construct methods write a placeholder header, append the body, then overwrite the header with
 * the real body size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.InSession.Plugins.Clipboard
{
    public class ClipboardPlugin
    {
        IClipboardPlugin _details { get; }
        // this memory stream is used to fragment data back into ica messages for remote transmit
        private MemoryStream _buffer;

        public ClipboardPlugin(IClipboardPlugin details)
        {
            _buffer = new MemoryStream();
            _details = details;
        }

        /// <summary>
        /// data must point to at least length readable bytes. Zero length is the end-of-message
        /// signal, so a message is parsed only after all of its chunks have arrived.
        /// </summary>
        public void ReadData(IntPtr data, uint length)
        {
            if (length > 0)
            {
                var bytes = new byte[length];
                Marshal.Copy(data, bytes, 0, (int)length);
                _buffer.Write(bytes, 0, (int)length);
                return;
            }
            
            // Rewinding lets the header be read from the start; after that read the position sits
            // at the body, where the handlers continue.
            _buffer.Seek(0, SeekOrigin.Begin);

            if (_buffer.Length < ClipboardMessageHeader.MessageSizeInBytes)
            {
                ClearBuffer();
                return;
            }

            var headerBytes = new byte[8];
            _buffer.Read(headerBytes, 0, ClipboardMessageHeader.MessageSizeInBytes);
            var header = ClipboardMessageHeader.Create(headerBytes);

            if (header == null)
            {
                Log.Debug("Clipboard message header is not recognised");
                ClearBuffer();
                return;
            }

            // Example: a SetFormats message with one standard format has a 5-byte body, so the
            // buffer must hold exactly 13 bytes. Any surplus or shortfall discards the whole
            // message.
            var expectedLength = header.MessageBodySize + ClipboardMessageHeader.MessageSizeInBytes;

            if (expectedLength != _buffer.Length)
            {
                Log.Debug($"Unexpected Clipboard Message size, expected {expectedLength}, was {_buffer.Length}");
                ClearBuffer();
                return;
            }

            // No else branch is needed because ClipboardMessageHeader.Create rejects other type
            // codes.
            if (header.MessageType == ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetFormats)
            {
                Log.Debug("Clipboard: SetFormats Called");
                HandleHostSetFormatRequest(_buffer);
            }
            else if (header.MessageType == ClipboardMessageHeader.ClipboardMessageHeaderTypes.kGetData)
            {
                HandleHostGetDataRequest(_buffer);
            }
            else if (header.MessageType == ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetData)
            {
                HandleHostSetDataRequest(_buffer);
            }

            // Handlers receive the shared buffer itself, so they must finish reading it before
            // returning, because it is emptied here in every case.
            ClearBuffer();
        }

        private void HandleHostGetDataRequest(MemoryStream buffer)
        {
            var format = ClipboardFormat.Create(buffer);
            _details.GetDataFromLocalClipboardFor(format);
        }

        private void HandleHostSetFormatRequest(MemoryStream buffer)
        {
            var formats = ConstructFormats(buffer);
            _details.AddFormatsToLocalClipboard(formats);
        }

        private void HandleHostSetDataRequest(MemoryStream buffer)
        {
            // After the format entry, the stream position is at the first byte of the raw
            // clipboard data.
            ClipboardFormat format = ClipboardFormat.Create(buffer);
            _details.SetLocalClipboardDataFor(format, buffer);
        }

        /// <summary>
        /// Example: for "HTML Format" the body is 13 bytes, so the result is 21 bytes with a header
        /// size of 13. The returned stream is positioned at its end, so a reader must seek to 0
        /// first or use ToArray.
        /// </summary>
        public MemoryStream ConstructGetDataRequestFor(ClipboardFormat format)
        {
            var outputStream = new MemoryStream();

            // Write in a placeholder memory header
            var fakeHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kGetData, 0);
            fakeHeader.Write(outputStream);

            // Build the format request
            format.Write(outputStream);

            // get the delta between the ending stream position and the expected start position
            var deltaStreamLength = outputStream.Length - ClipboardMessageHeader.MessageSizeInBytes;

            // Rewrite the header at the start of the stream
            var trueHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kGetData, (uint)deltaStreamLength);
            // Overwriting in place works because the header always has the same eight-byte size.
            outputStream.Seek(0, SeekOrigin.Begin);
            trueHeader.Write(outputStream);
            outputStream.Seek(0, SeekOrigin.End);

            return outputStream;
        }

        /// <summary>
        /// With no formats, the message is just the eight-byte header with a body size of zero.
        /// </summary>
        public MemoryStream ConstructSetFormatsRequestFor(IEnumerable<ClipboardFormat> formats)
        {
            var outputStream = new MemoryStream();

            // Write in a placeholder memory header
            var fakeHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetFormats, 0);
            fakeHeader.Write(outputStream);

            // Build the format request
            foreach (var clipboardFormat in formats)
            {
                clipboardFormat.Write(outputStream);
            }

            // get the delta between the ending stream position and the expected start position
            var deltaStreamLength = outputStream.Length - ClipboardMessageHeader.MessageSizeInBytes;

            // Rewrite the header at the start of the stream
            var trueHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetFormats, (uint)deltaStreamLength);
            outputStream.Seek(0, SeekOrigin.Begin);
            trueHeader.Write(outputStream);
            outputStream.Seek(0, SeekOrigin.End);

            return outputStream;
        }

        /// <summary>
        /// The payload follows the format entry with no length prefix; the receiver treats
        /// everything after the entry, up to the header's body size, as data.
        /// </summary>
        public MemoryStream ConstructSetDataRequestFor(ClipboardFormat format, byte[] clipboardByteData)
        {
            var outputStream = new MemoryStream();

            // Write in a placeholder memory header
            var fakeHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetData, 0);
            fakeHeader.Write(outputStream);

            // Build the format request
            format.Write(outputStream);

            // Append the clipboard data
            outputStream.Write(clipboardByteData, 0, clipboardByteData.Length);

            // get the delta between the ending stream position and the expected start position
            var deltaStreamLength = outputStream.Length - ClipboardMessageHeader.MessageSizeInBytes;

            // Rewrite the header at the start of the stream
            var trueHeader = new ClipboardMessageHeader(ClipboardMessageHeader.ClipboardMessageHeaderTypes.kSetData, (uint)deltaStreamLength);
            outputStream.Seek(0, SeekOrigin.Begin);
            trueHeader.Write(outputStream);
            outputStream.Seek(0, SeekOrigin.End);

            return outputStream;
        }

        private IEnumerable<ClipboardFormat> ConstructFormats(MemoryStream buffer)
        {
            List<ClipboardFormat> formats = new List<ClipboardFormat>();

            // Parsing stops at the first null, at end of stream or at a malformed entry, and
            // entries after a malformed one are dropped.
            for (ClipboardFormat format = ClipboardFormat.Create(buffer); format != null; format = ClipboardFormat.Create(buffer))
            {
                formats.Add(format);
            }

            return formats;
        }

        /// <summary>
        /// SetLength(0) also moves the position back to 0, so the next chunk is written at the
        /// start.
        /// </summary>
        public void ClearBuffer()
        {
            _buffer.SetLength(0);
        }
    }
}
