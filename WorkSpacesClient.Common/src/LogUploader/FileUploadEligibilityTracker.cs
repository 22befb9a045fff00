/*
 * Chooses which files directly inside one folder may be uploaded. A file qualifies when the
 * archiver has no stored marker for it, no other handle holds it open, it is newer than the
 * retention cutoff, and its extension is .log or .txt. Subfolders are not searched here; the
 * orchestrator calls this once per folder it wants scanned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.LogUploader
{
    public class FileUploadEligibilityTracker : IFileUploadEligibilityTracker
    {
        private readonly IFileArchiver _fileArchiver;

        public FileUploadEligibilityTracker(IFileArchiver fileArchiver)
        {
            _fileArchiver = fileArchiver;
        }

        public List<string> FindEligibleFilesToPublish(string directoryPath)
        {
            // Only the files directly in this folder are returned; nested folders are ignored.
            var filePaths = Directory.GetFiles(directoryPath);
            var logFilesToUpload = new List<string>();

            foreach (var filePath in filePaths)
            {
                // The && chain short-circuits, so a file that is already archived is never opened
                // for the lock test.
                if (!_fileArchiver.IsFileArchived(filePath) && !IsFileLocked(filePath) && !IsFilePastRetention(filePath) && IsFileTypeEligible(filePath))
                {
                    logFilesToUpload.Add(filePath);
                }
            }

            return logFilesToUpload;
        }

        /// <summary>
        /// True means the file was last written more than ten days ago, which
        /// excludes it.
        /// </summary>
        private bool IsFilePastRetention(string filePath)
        {
            if (File.GetLastWriteTime(filePath) < DateTime.Now.AddDays(Constants.Constants.DiagnosticsLogRetentionPeriod))
            {
                return true;
            }

            return false;
        }

        private static bool IsFileLocked(string filePath)
        {
            var fileinfo = new FileInfo(filePath);

            try
            {
                // FileShare.None fails with an IOException while any other handle on the file is
                // open, for example while the logger is still writing to it.
                using (var stream = fileinfo.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)
            {
                Log.Verbose("Log file is currently in use by Singularity, ignoring this upload at : {filename}", Path.GetFileName(filePath));
                return true;
            }

            return false;
        }

        private bool IsFileTypeEligible(string filePath)
        {
            // The comparison is exact and case-sensitive, so "a.LOG" is skipped, and so is
            // "a.log.1", whose extension is ".1".
            if (Path.GetExtension(filePath) == ".log" || Path.GetExtension(filePath) == ".txt")
            {
                return true;
            }

            return false;
        }
    }
}
