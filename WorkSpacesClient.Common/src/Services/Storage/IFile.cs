using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Services.Storage
{
    /// <summary>
    /// The string methods carry text content, while the Generic methods carry raw bytes for binary
    /// files.
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// Saves a file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="content">The file content.</param>
        Task SaveFileAsync(string fileName, string content);

        /// <summary>
        /// Reads a file asynchronously.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>The contents of the file.</returns>
        Task<string> ReadFileAsync(string fileName);

        /// <summary>
        /// Removes a file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        Task RemoveFileAsync(string fileName);

        /// <summary>
        /// Reads a file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>The contents of the file.</returns>
        string ReadFile(string fileName);

        /// <summary>
        /// Saves a file.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="content">The file content.</param>
        void SaveFile(string fileName, string content);

        /// <summary>
        /// Use this for binary content, because the string readers above return text.
        /// </summary>
        Task<byte[]> ReadGenericFileAsync(string fileName);

        /// <summary>
        /// This is the byte counterpart of SaveFileAsync, so binary data need not round-trip
        /// through a string.
        /// </summary>
        Task SaveGenericFileAsync(string fileName, byte[] content);
    }
}
