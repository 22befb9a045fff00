namespace WorkSpacesClient.Common.LogUploader
{
    /// <summary>
    /// Abstraction for archiving forwarded-log files that have already been transmitted
    /// to the backend. Extracted behind an interface so the Linux/macOS implementation
    /// can be swapped for a no-op (which keeps files in place and lets the server-side
    /// cleanup job delete them).
    /// </summary>
    public interface IFileArchiver
    {
        /// <summary>
        /// Moves a transmitted file to the local archive directory.
        /// </summary>
        void ArchiveTransmittedFile(string filePath);

        /// <summary>
        /// Returns true when a file with the same name already exists in the archive directory.
        /// Used when a freshly-written log carries the same timestamp as an archived log and
        /// needs to be disambiguated before being moved into archive.
        /// </summary>
        bool IsFileArchived(string filePath);
    }
}
