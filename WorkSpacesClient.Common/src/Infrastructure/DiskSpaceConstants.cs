namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Shared disk space constants used across the client for download validation.
    /// </summary>
    public static class DiskSpaceConstants
    {
        /// <summary>
        /// Default buffer for disk space checks: 160 MB (167,772,160 bytes).
        /// Accounts for filesystem overhead, temp files during copy/extract, and safety margin.
        /// </summary>
        public const long DefaultBufferBytes = 167_772_160; // 160 MB = 160 * 1024 * 1024

        /// <summary>
        /// Fallback installer size when the expected size from the stream response is unknown or invalid.
        /// 600 MB is a conservative estimate covering the largest known installer packages.
        /// </summary>
        public const long FallbackInstallerSize = 629_145_600; // 600 MB = 600 * 1024 * 1024

        /// <summary>
        /// Minimum required free space on the destination volume before any download begins.
        /// = FallbackInstallerSize (600 MB) + DefaultBufferBytes (160 MB) = 760 MB.
        /// </summary>
        public const long MinimumRequiredSpace = FallbackInstallerSize + DefaultBufferBytes; // 760 MB
    }
}
