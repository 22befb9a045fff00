/*
 * Passes file operations straight to System.IO. The methods that open or write a file first create
 * any missing parent directories. Both stream-opening methods take exclusive access to the file
 * until the caller disposes the returned stream.
 */
using System.IO;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Production file system implementation that wraps System.IO.File operations.
    /// </summary>
    public class FileSystem : IFileSystem
    {
        /// <inheritdoc />
        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <inheritdoc />
        public void DeleteFile(string path)
        {
            // File.Delete does not throw when the file is already absent.
            File.Delete(path);
        }

        /// <inheritdoc />
        public void MoveFile(string sourcePath, string destinationPath)
        {
            // This overload throws an IOException if a file already exists at the destination.
            File.Move(sourcePath, destinationPath);
        }

        /// <inheritdoc />
        public long GetFileSize(string path)
        {
            // Throws FileNotFoundException when the path does not exist.
            return new FileInfo(path).Length;
        }

        /// <inheritdoc />
        public Stream OpenWrite(string path)
        {
            // GetDirectoryName returns null for a root path and an empty string for a bare file
            // name. In both cases the guard skips directory creation.
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                // CreateDirectory also creates every missing intermediate directory.
                Directory.CreateDirectory(directory);
            }

            // Open with exclusive access to prevent other processes from reading/writing
            return new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        /// <inheritdoc />
        public Stream OpenAppend(string path)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Append mode creates the file if it is missing and places the stream at its end. This
            // mode is valid only together with FileAccess.Write.
            return new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.None);
        }

        /// <inheritdoc />
        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }

        /// <inheritdoc />
        public void WriteAllText(string path, string content)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Replaces any existing content of the file.
            File.WriteAllText(path, content);
        }
    }
}
