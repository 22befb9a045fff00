using System;
using System.IO;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.LogUploader
{
    /// <summary>
    /// Marks uploaded files by creating an empty "&lt;name&gt;.stored" marker file in the upload
    /// store, leaving the log file itself in place.
    /// </summary>
    public class FileArchiver : IFileArchiver
    {
        private readonly IDevice _device;

        public FileArchiver(IDevice device)
        {
            _device = device;
        }

        /// <summary>
        /// Marker files are never removed here, so a file stays marked even if it is rewritten
        /// later.
        /// </summary>
        public void ArchiveTransmittedFile(string filePath)
        {
            var archiveFolder = SetupArchiveFolder(filePath);

            string fileName = Path.GetFileName(filePath) + ".stored";
            CreateEmptyFile(Path.Combine(archiveFolder, fileName));
        }

        /// <summary>
        /// Also creates the archive folder as a side effect, because SetupArchiveFolder always
        /// calls CreateDirectory.
        /// </summary>
        public bool IsFileArchived(string filePath)
        {
            var archiveFolder = SetupArchiveFolder(filePath);

            string fileName = Path.GetFileName(filePath) + ".stored";

            if (File.Exists(Path.Combine(archiveFolder, fileName)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the upload store folder path. Can be appdata/uploadstore or appdata/uploadstore/auxillaryLogType
        /// </summary>
        private string SetupArchiveFolder(string filePath)
        {
            string uploadStoreFolder = Path.Combine(_device.AppDataFolder, "uploadstore");

            // Throws if the path has no parent directory.
            var parentFolder = Directory.GetParent(filePath).FullName;
            var logFolder = Path.Combine(_device.AppDataFolder, "logs");

            /// Determines if the file being archived is an auxillary log
            if (!parentFolder.Equals(logFolder, StringComparison.InvariantCultureIgnoreCase))
            {
                /// Archive the file under it's respective primary log folder name
                uploadStoreFolder = Path.Combine(uploadStoreFolder, Directory.GetParent(filePath).Name);
            }

            /// Create the directory if it doesn't exist
            Directory.CreateDirectory(uploadStoreFolder);

            return uploadStoreFolder;
        }

        private static void CreateEmptyFile(string filePath)
        {
            File.Create(filePath).Dispose();
        }
    }
}
