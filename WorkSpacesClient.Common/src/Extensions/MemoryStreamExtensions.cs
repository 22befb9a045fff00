using System.IO;

namespace WorkSpacesClient.Common.Extensions
{
    public static class MemoryStreamExtensions
    {
        /// <summary>
        /// Reads from the current Position to the end and advances Position; one Read suffices
        /// because MemoryStream returns everything requested that remains.
        /// </summary>
        public static byte[] GetRemainingBytes(this MemoryStream stream)
        {
            byte[] buffer = new byte[stream.Length - stream.Position];
            stream.Read(buffer, 0, (int)(stream.Length - stream.Position));
            return buffer;
        }
    }
}
