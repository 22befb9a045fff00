using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// Records resource regions observed during normal WsApp use.
    /// Writes the launcher's home region file after successful authentication.
    /// </summary>
    public interface ILauncherHomeRegionWriter
    {
        /// <summary>
        /// Records a new or confirmed resource region discovered from a
        /// currently running or imminent streaming session.
        /// Writes the launcher home region file using the provided region.
        /// The file contains <c>region=&lt;currentAuthRegion&gt;</c> (auth-session-first write).
        /// Uses an atomic temp-file + rename pattern to prevent partial reads.
        /// </summary>
        /// <param name="region">
        /// Region whose <see cref="Region.EndpointRegion"/> points at the
        /// resource region currently serving the user's streaming session.
        /// The current auth session region.
        /// </param>
        void RecordResourceRegion(Region region);
    }
}
