namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// File system abstraction for testability.
    /// Wraps System.IO.File operations to enable unit testing without actual file system access.
    /// </summary>
    public interface IFileSystem
    {
        /// <summary>
        /// Checks if a file exists at the specified path.
        /// </summary>
        bool FileExists(string path);

        /// <summary>
        /// Deletes the file at the specified path.
        /// Does not throw if the file does not exist.
        /// </summary>
        void DeleteFile(string path);

        /// <summary>
        /// Moves a file from source to destination, overwriting if it exists.
        /// </summary>
        void MoveFile(string sourcePath, string destinationPath);

        /// <summary>
        /// Gets the size of the file in bytes.
        /// </summary>
        long GetFileSize(string path);

        /// <summary>
        /// Opens a file for writing, truncating if it exists.
        /// Caller is responsible for disposing the stream.
        /// </summary>
        System.IO.Stream OpenWrite(string path);

        /// <summary>
        /// Opens a file for appending, creating it if it doesn't exist.
        /// Caller is responsible for disposing the stream.
        /// </summary>
        System.IO.Stream OpenAppend(string path);

        /// <summary>
        /// Reads all text from a file.
        /// </summary>
        string ReadAllText(string path);

        /// <summary>
        /// Writes text to a file in truncate mode (overwrites existing content).
        /// </summary>
        void WriteAllText(string path, string content);
    }
}
