using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace WorkSpacesClient.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Creates gzip compressed text resulted in a base64 string
        /// </summary>
        /// <param name="text">the text to compress</param>
        /// <returns></returns>
        public static string GzipCompress(this string text)
        {
            // get byte array from string
            var originalBytes = Encoding.UTF8.GetBytes(text);

            // compress the bytes using memory stream
            var compressedStream = new MemoryStream();
            // leaveOpen is true because disposing the GZipStream flushes the trailer, and the
            // MemoryStream still has to be read afterwards.
            using (GZipStream zipStream = new GZipStream(compressedStream, CompressionMode.Compress, true))
            {
                zipStream.Write(originalBytes, 0, originalBytes.Length);
            }
            compressedStream.Position = 0;
            var compressedBytesTemp = new byte[compressedStream.Length];
            compressedStream.Read(compressedBytesTemp, 0, compressedBytesTemp.Length);

            //copy the compressed bytes to another buffer that contains 4 reserved bytes at the begining 
            var compressedBytes = new byte[compressedBytesTemp.Length + 4];
            Buffer.BlockCopy(compressedBytesTemp, 0, compressedBytes, 4, compressedBytesTemp.Length);

            //copy the original bytes length to the reserved 4 bytes at the begining
            Buffer.BlockCopy(BitConverter.GetBytes(originalBytes.Length), 0, compressedBytes, 0, 4);
            return Convert.ToBase64String(compressedBytes);
        }

        /// <summary>
        /// Decompress a base64 gunzip string
        /// </summary>
        /// <param name="compressedText">the gzip compressed base64 string</param>
        /// <returns></returns>
        public static string GzipDecompress(this string compressedText)
        {
            var gzipBuffer = Convert.FromBase64String(compressedText);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The stored length sizes the output buffer. It has to match the byte order
                // written by GzipCompress.
                int length = BitConverter.ToInt32(gzipBuffer, 0);
                memoryStream.Write(gzipBuffer, 4, gzipBuffer.Length - 4);

                var buffer = new byte[length];
                memoryStream.Position = 0;
                using (var zipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    // A single Read may return fewer bytes than requested, so reading continues
                    // until the buffer is full or the stream ends.
                    int offset = 0;
                    int read;
                    while (offset < buffer.Length && (read = zipStream.Read(buffer, offset, buffer.Length - offset)) > 0)
                    {
                        offset += read;
                    }
                }
                return Encoding.UTF8.GetString(buffer);
            }
        }
    }
}
