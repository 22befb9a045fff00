using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Common.Services.LauncherHomeRegion
{
    /// <summary>
    /// Default <see cref="ILauncherHomeRegionWriter"/> used in contexts where
    /// persistence is unnecessary or unavailable. Recordings become no-ops.
    /// </summary>
    public sealed class NoOpLauncherHomeRegionWriter : ILauncherHomeRegionWriter
    {
        /// <inheritdoc />
        public void RecordResourceRegion(Region region)
        {
            // Intentionally empty.
        }
    }
}
