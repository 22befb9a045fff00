/*
 * Answers the common device interface for a Mac: fixed platform and vendor names, a version read
 * from the app bundle, folders built from the app's base directory and the user's local
 * application data, and identifiers taken from the network interfaces. GetIp and GetSerialNumber
 * each walk the interfaces and fall back to "Unknown". GetDeviceUUID caches the serial number on
 * its first call, so later calls return that value even if the interfaces change. Update URLs
 * throw NotSupportedException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Foundation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.macOS.Infrastructure
{
    /// <summary>
    /// The Mac this client runs on: its version comes from the app bundle's Info.plist, its data
    /// folder is the one Constants/Path.cs names under the user's application data.
    /// </summary>
    public class MacDevice : IDevice
    {
        /// <summary>
        /// Null until GetDeviceUUID first runs; after that it holds that call's result.
        /// </summary>
        private string _deviceId;

        /// <summary>
        /// Yields null rather than throwing when the bundle has no short version key.
        /// </summary>
        public string ProductVersion => NSBundle.MainBundle.ObjectForInfoDictionary("CFBundleShortVersionString")?.ToString();
        /// <summary>The day the installed program was built.</summary>
        public string ClientReleaseDate => File.GetLastWriteTimeUtc(typeof(MacDevice).Assembly.Location).ToString("yyyy-MM-dd");
        public string Platform => "OSX";
        public string PlatformAppName => "Mac";
        public string PlatformForCoBranding => "OSX";

        public string GetIp()
        {
            try
            {
                // The first interface that is up and has an IPv4 unicast address wins. Interfaces
                // without one yield null and are skipped. Loopback interfaces are not filtered out
                // here, unlike in GetSerialNumber.
                var ip = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                    .Select(nic => nic.GetIPProperties()?.UnicastAddresses?.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString())
                    .FirstOrDefault(a => a != null);
                return string.IsNullOrWhiteSpace(ip) ? "Unknown" : ip;
            }
            catch (NetworkInformationException exception)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {exception}");
                return "Unknown";
            }
        }

        public string GetSerialNumber()
        {
            try
            {
                // Takes the first up, non-loopback interface whose hardware address isn't blank.
                // PhysicalAddress.ToString gives hex digits with no separators, such as
                // "001122AABBCC".
                var mac = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(nic => nic.GetPhysicalAddress().ToString())
                    .FirstOrDefault(a => !string.IsNullOrWhiteSpace(a));
                return string.IsNullOrWhiteSpace(mac) ? "Unknown" : mac;
            }
            catch (NetworkInformationException exception)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {exception}");
                return "Unknown";
            }
        }

        /// <summary>
        /// ??= computes the value once. "Unknown" is non-null, so it is cached too and never
        /// retried.
        /// </summary>
        public string GetDeviceUUID() => _deviceId ??= GetSerialNumber();

        public string GetUpdateUrl(Region region) => throw new NotSupportedException();

        public string GetCustomUpdateUrl(Region region) => throw new NotSupportedException();

        public string BaseDirectory => AppContext.BaseDirectory;

        /// <summary>
        /// The trailing separator lets callers append a file name directly.
        /// </summary>
        public string AssetsDirectory => Path.Combine(BaseDirectory, "Assets") + Path.DirectorySeparatorChar;

        /// <summary>
        /// DoNotVerify returns the path even when the folder doesn't exist yet. The result ends
        /// with a separator, and LogFolder builds on it.
        /// </summary>
        public string AppDataFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), Common.Constants.Path.BELLATIAFolderName, Common.Constants.Path.WorkspaceFolderName)
            + Path.DirectorySeparatorChar;

        public string LogFolder => Path.Combine(AppDataFolder, "logs") + Path.DirectorySeparatorChar;

        /// <summary>Opens the address in the user's default app for it (browser, mail).</summary>
        public void LaunchUrl(string url)
        {
            Log.Debug("about to launch url " + url);
            AppKit.NSWorkspace.SharedWorkspace.OpenUrl(new NSUrl(url));
        }

        public string HostOS => "macOS";

        public string HostOSVersion => Environment.OSVersion.Version.ToString();

        public Proxy Proxy => Proxy.Empty;

        public string GetVendorName() => "Apple";

        public string GetModelNumber() => "Mac";
    }
}
