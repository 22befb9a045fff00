/*
 * Supplies host details to the client on Linux: product version and release date come from
 * configuration, the IP address and serial number come from the first network interface that is
 * up, and vendor and model are forwarded to the device-information interactor. GetDeviceUUID
 * builds an identifier from machine, motherboard and system-drive data and caches it. If that
 * fails, it reuses GetSerialNumber, so the hardware address or "Unknown" can become the
 * identifier. Paths are built either beside the entry assembly or under the user's local
 * application data folder, and LaunchUrl hands URLs to xdg-open.
 */
using DeviceId;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Net.Sockets;
using Microsoft.Extensions.Configuration;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    /// <summary>
    /// Gtk implementation of <see cref="IDevice"/>
    /// </summary>
    public class GtkDevice : IDevice
    {
        /// <summary>
        /// Source for ProductVersion and ClientReleaseDate; a key absent from configuration makes
        /// those properties return null.
        /// </summary>
        private readonly IConfiguration _configuration;
        private readonly IDeviceInformationInteractor _deviceInformationInteractor;

        private const string VERSION_KEY = "ProductVersion";
        private const string RELEASE_DATE_KEY = "ReleaseDate";
        private const string ASSETS_DIR = "Assets/";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configuration"></param>
        /// <param name="deviceInformationInteractor"></param>
        public GtkDevice(
            IConfiguration configuration,
            IDeviceInformationInteractor deviceInformationInteractor)
        {
            _configuration = configuration;
            _deviceInformationInteractor = deviceInformationInteractor;
        }

        /// <inheritdoc cref="IDevice.ProductVersion" />
        public string ProductVersion => _configuration[VERSION_KEY];
        /// <inheritdoc cref="IDevice.ClientReleaseDate" />
        public string ClientReleaseDate => _configuration[RELEASE_DATE_KEY];
        /// <inheritdoc cref="IDevice.Platform" />
        public string Platform => "Linux";
        /// <inheritdoc cref="IDevice.PlatformForCoBranding" />
        public string PlatformForCoBranding => "Windows";
        /// <inheritdoc cref="IDevice.PlatformAppName" />
        public string PlatformAppName => "Linux";

        /// <inheritdoc />
        public string GetIp()
        {
            string ipString = null;
            try
            {
                // Only the first interface that is up is used: it maps to its first IPv4 unicast
                // address, or to null if it has none, and later interfaces are not tried.
                ipString = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                .Select(nic => nic.GetIPProperties()?.UnicastAddresses?.FirstOrDefault(s => s.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString())
                .FirstOrDefault();
            }
            catch (NetworkInformationException exception)
            {
                // Only NetworkInformationException is caught; any other exception reaches the
                // caller.
                Log.Debug($"GetAllNetworkInterfaces fails: {exception}");
            }

            // Null or blank covers three cases: no interface is up, the first one has no IPv4
            // address, or enumeration failed.
            if (!string.IsNullOrWhiteSpace(ipString))
            {
                return ipString;
            }

            // Fall back to "Unknown" if there is some issue.
            return "Unknown";
        }

        /// <inheritdoc />
        public string GetSerialNumber()
        {
            string serialNumber = null;
            try
            {
                // PhysicalAddress.ToString gives uppercase hex with no separators, such as
                // "00155D012345"; an interface without a hardware address gives an empty string
                // and ends as "Unknown".
                serialNumber = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .FirstOrDefault();
            }
            catch (NetworkInformationException exception)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {exception}");
            }

            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                return serialNumber;
            }

            return "Unknown";
        }

        /// <summary>
        /// Cache for GetDeviceUUID; once set it is returned on every later call, including a
        /// fallback value.
        /// </summary>
        private string deviceId;

        /// <inheritdoc />
        public string GetDeviceUUID()
        {
            if (deviceId != null)
            {
                return deviceId;
            }

            try
            {
                // Any exception from reading a component sends control to the catch below, so no
                // partial identifier is stored.
                deviceId = new DeviceId.DeviceIdBuilder()
                    .AddMachineName()
                    .AddMotherboardSerialNumber()
                    .AddSystemDriveSerialNumber()
                    .ToString();
            }
            catch (Exception e)
            {
                Log.Debug($"Falling back to get uuid from serial number due to: {e}");
                // The fallback is cached too, so later calls return the hardware address or
                // "Unknown" and never retry the builder.
                deviceId = GetSerialNumber();
            }

            return deviceId;
        }

        /// <inheritdoc cref="IDevice.GetUpdateUrl"/>
        public string GetUpdateUrl(Region region)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc cref="IDevice.GetCustomUpdateUrl"/>
        public string GetCustomUpdateUrl(Region region)
        {
            throw new NotImplementedException();
        }

        /// <inheritdoc cref="IDevice.LaunchUrl"/>
        public void LaunchUrl(string url)
        {
            Log.Debug("about to launch url " + url);
            var p = new Process
            {
                EnableRaisingEvents = false,
                StartInfo = new ProcessStartInfo
                {
                    FileName = "xdg-open"
                }
            };
            // A null url starts xdg-open with no argument; ArgumentList passes a given url as one
            // argument with no shell parsing.
            if (url != null)
            {
                p.StartInfo.ArgumentList.Add(url);
            }
            // The process is started and not waited on, so this returns before the URL opens.
            p.Start();
        }

        /// <summary>
        /// Explicit interface member forwarding to the static property, for example "/opt/client/"
        /// when the entry assembly is "/opt/client/app.dll"; the trailing separator lets callers
        /// append file names directly.
        /// </summary>
        string IDevice.BaseDirectory => BaseDirectory;

        /// <inheritdoc cref="IDevice.BaseDirectory"/>
        public static string BaseDirectory
            => Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)
              + Path.DirectorySeparatorChar.ToString();

        /// <summary>
        /// Forwards to the static AssetsDirectory, which appends "Assets/" to BaseDirectory, giving
        /// "/opt/client/Assets/" in the example above.
        /// </summary>
        string IDevice.AssetsDirectory => AssetsDirectory;

        /// <inheritdoc cref="IDevice.AssetsDirectory"/>
        public static string AssetsDirectory
            => Path.Combine(BaseDirectory, ASSETS_DIR);

        /// <inheritdoc cref="IDevice.LogFolder"/>
        public string LogFolder => Path.Combine(AppDataFolder, "logs");

        /// <inheritdoc cref="IDevice.AppDataFolder"/>
        public string AppDataFolder =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify),
                "Amazon Web Services",
                "Amazon WorkSpaces")
            + Path.DirectorySeparatorChar.ToString();

        /// <inheritdoc cref="IDevice.HostOS"/>
        public string HostOS => Environment.OSVersion.Platform.ToString();

        /// <inheritdoc cref="IDevice.HostOSVersion"/>
        public string HostOSVersion => Environment.OSVersion.Version.ToString();

        /// <inheritdoc cref="IDevice.Proxy"/>
        public Proxy Proxy => Proxy.Empty;

        /// <inheritdoc cref="IDevice.GetVendorName"/>
        public string GetVendorName()
        {
            return _deviceInformationInteractor.GetVendorName();
        }

        /// <inheritdoc cref="IDevice.GetModelNumber"/>
        public string GetModelNumber()
        {
            return _deviceInformationInteractor.GetModelNumber();
        }
    }
}
