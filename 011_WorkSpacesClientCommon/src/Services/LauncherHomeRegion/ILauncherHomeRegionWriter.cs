using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// Records resource regions observed during normal WsApp use.
    /// </summary>
    public interface ILauncherHomeRegionWriter
    {
        /// <summary>
        /// Records a new or confirmed resource region discovered from a
        /// currently running or imminent streaming session.
        /// </summary>
        /// <param name="region">
        /// Region whose <see cref="Region.EndpointRegion"/> points at the
        /// resource region currently serving the user's streaming session.
        /// </param>
        void RecordResourceRegion(Region region);
    }
}
