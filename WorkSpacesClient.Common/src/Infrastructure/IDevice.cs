using System.Runtime.CompilerServices;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Host device facts for telemetry and routing: identifiers, OS, folders, proxy and per-region
    /// update URLs.
    /// </summary>
    public interface IDevice
    {
        string ProductVersion { get; }
        string Platform { get; }
        string PlatformAppName { get; }
        string PlatformForCoBranding { get; }
        string GetIp();
        string GetSerialNumber();
        string GetDeviceUUID();

        string ClientReleaseDate { get; }

        /// <summary>
        /// Default update URL for the region; GetCustomUpdateUrl gives the custom-client route and
        /// may be null.
        /// </summary>
        string GetUpdateUrl(Region region);

        /// <summary>
        /// Returns the per-region HTTP access-point URL for custom-client endpoint routing,
        /// or null when none is known for the supplied region.
        /// </summary>
        string GetCustomUpdateUrl(Region region);
        string BaseDirectory { get; }
        string AssetsDirectory { get; }
        string AppDataFolder { get; }

        string LogFolder { get; }
        void LaunchUrl(string url);
        string HostOS { get;  }
        string HostOSVersion { get; }
        Proxy Proxy { get;  }
        string GetVendorName();
        string GetModelNumber();
    }
}
