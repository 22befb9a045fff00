using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// Writes the launcher's home region file after successful authentication.
    /// </summary>
    public interface ILauncherHomeRegionWriter
    {
        /// <summary>
        /// Writes the launcher home region file using the provided region.
        /// The file contains <c>region=&lt;currentAuthRegion&gt;</c> (auth-session-first write).
        /// Uses an atomic temp-file + rename pattern to prevent partial reads.
        /// </summary>
        /// <param name="region">The current auth session region.</param>
        void RecordResourceRegion(Region region);
    }
}
