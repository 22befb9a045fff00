/*
 * Measures free space on the drive that holds a path and decides whether a remaining amount of
 * data plus a safety buffer fits there. GetAvailableSpaceBytes resolves the path to its root and
 * asks DriveInfo for the space available to the current user. CheckSufficientSpace validates its
 * arguments, calls it, and wraps the available and effective required bytes in a
 * DiskSpaceCheckResult, logging a pass or a shortfall.
 */
using System;
using System.IO;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.WindowsCommon.Infrastructure
{
    /// <summary>
    /// Windows implementation of IDiskSpaceChecker using DriveInfo.AvailableFreeSpace
    /// </summary>
    public class WindowsDiskSpaceChecker : IDiskSpaceChecker
    {
        public long GetAvailableSpaceBytes(string path)
        {
            // Whitespace-only paths are rejected with ArgumentNullException as well, not only
            // null.
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentNullException(nameof(path));
            }

            // Relative paths are resolved against the current directory before the root is taken,
            // so "logs\a.txt" yields the current drive's root, such as "C:\".
            var fullPath = Path.GetFullPath(path);
            var drive = Path.GetPathRoot(fullPath);
            if (string.IsNullOrWhiteSpace(drive))
            {
                throw new ArgumentException($"Cannot determine drive root for path: {path}");
            }

            var driveInfo = new DriveInfo(drive);
            if (!driveInfo.IsReady)
            {
                Log.Warning($"Drive {drive} is not ready");
                // A drive that is not ready, such as an empty removable drive, throws instead of
                // reporting zero space.
                throw new IOException($"Drive {drive} is not ready");
            }

            var availableBytes = driveInfo.AvailableFreeSpace;
            Log.Debug($"Available space on {drive}: {availableBytes / (1024 * 1024)}MB");

            return availableBytes;
        }

        /// <summary>
        /// The default buffer of 167772160 bytes is 160 MiB. Any exception from
        /// GetAvailableSpaceBytes propagates to the caller unchanged.
        /// </summary>
        public DiskSpaceCheckResult CheckSufficientSpace(string destinationPath, long requiredBytes, long alreadyDownloadedBytes = 0, long bufferBytes = 167772160L)
        {
            if (string.IsNullOrWhiteSpace(destinationPath))
            {
                throw new ArgumentNullException(nameof(destinationPath));
            }

            if (requiredBytes < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(requiredBytes));
            }

            if (alreadyDownloadedBytes < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(alreadyDownloadedBytes));
            }

            if (bufferBytes < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bufferBytes));
            }

            var driveRoot = Path.GetPathRoot(Path.GetFullPath(destinationPath));
            var availableBytes = GetAvailableSpaceBytes(destinationPath);
            
            // Already-downloaded bytes are subtracted and the result is clamped at zero, so having
            // more than requiredBytes leaves only the buffer to find.
            var remainingBytesToDownload = Math.Max(0, requiredBytes - alreadyDownloadedBytes);
            // For example, 500 MiB required, 200 MiB downloaded and the default buffer give 300 +
            // 160 = 460 MiB.
            var effectiveRequiredBytes = remainingBytesToDownload + bufferBytes;

            var result = new DiskSpaceCheckResult(
                drivePath: driveRoot,
                availableBytes: availableBytes,
                requiredBytes: effectiveRequiredBytes
            );

            // The logged sizes are whole MiB from integer division, so anything under 1 MiB shows
            // as 0.
            if (result.HasSufficientSpace)
            {
                Log.Info($"Disk space check passed on {driveRoot}: available={availableBytes / (1024 * 1024)}MB, required={effectiveRequiredBytes / (1024 * 1024)}MB");
            }
            else
            {
                Log.Warning($"Insufficient disk space on {driveRoot}: available={availableBytes / (1024 * 1024)}MB, required={effectiveRequiredBytes / (1024 * 1024)}MB, shortfall={result.ShortfallBytes / (1024 * 1024)}MB");
            }

            return result;
        }
    }
}
