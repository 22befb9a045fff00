namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Result of a disk space check operation.
    /// </summary>
    public class DiskSpaceCheckResult
    {
        /// <summary>
        /// Whether the drive has sufficient space for the requested operation.
        /// </summary>
        public bool HasSufficientSpace { get; }

        /// <summary>
        /// Available bytes on the drive.
        /// </summary>
        public long AvailableBytes { get; }

        /// <summary>
        /// Required bytes for the operation.
        /// </summary>
        public long RequiredBytes { get; }

        /// <summary>
        /// How many bytes short we are (0 if sufficient space).
        /// </summary>
        public long ShortfallBytes { get; }

        /// <summary>
        /// The root drive path that was checked (e.g., "C:\").
        /// </summary>
        public string DrivePath { get; }

        public DiskSpaceCheckResult(string drivePath, long availableBytes, long requiredBytes)
        {
            DrivePath = drivePath;
            AvailableBytes = availableBytes;
            RequiredBytes = requiredBytes;
            // Exactly equal counts as sufficient.
            HasSufficientSpace = availableBytes >= requiredBytes;
            // Shortfall is never negative. For example, 100 available and 250 required gives 150,
            // while 300 available gives 0.
            ShortfallBytes = HasSufficientSpace ? 0 : requiredBytes - availableBytes;
        }
    }
}
