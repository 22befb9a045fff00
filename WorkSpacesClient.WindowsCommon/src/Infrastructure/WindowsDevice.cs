/*
 * Answers the client's questions about the Windows machine it runs on. Version and folders come
 * from the app config, and vendor and model pass through to the device information interactor. The
 * update feed URL, IP and MAC address, a hardware-derived device ID, the OS version and the
 * current user's proxy settings are read from the registry, network adapters or the environment.
 * The device ID and OS version string are computed once and cached in fields. Most registry and
 * network reads log their failures and return a fallback such as "Unknown" or Proxy.Empty instead
 * of throwing.
 */
using DeviceId;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.WindowsCommon.Infrastructure
{
    public class WindowsDevice : IDevice
    {
        private readonly IDeviceInformationInteractor _deviceInformationInteractor;
        private readonly IAppConfig _appConfig;
        private const string ASSETS_DIR = "Assets";
        private const string UPDATE_FEED_URL_OVERRIDE_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Amazon\Amazon WorkSpaces Client";
        private const string UPDATE_FEED_URL_OVERRIDE_VALUE = "UpdateFeedUrl";

        /// <summary>
        /// Cached result of GetDeviceUUID. It is null until the first call, after which every call
        /// returns the same string, even a fallback one.
        /// </summary>
        string deviceId;
        string _hostOSVersion;

        public WindowsDevice(IDeviceInformationInteractor deviceInformationInteractor, IAppConfig appConfig)
        {
            _deviceInformationInteractor = deviceInformationInteractor;
            _appConfig = appConfig;
        }

        #region IProvidesClientInfo  
        public string ProductVersion 
        {
            get
            {
                return _appConfig.ProductVersion;
            }
        }
        public string ClientReleaseDate
        {
            get
            {
                return _appConfig.ClientReleaseDate;
            }
        }

        /// <summary>
        /// The lookup order is the registry override, then the PREPROD, DCA, APA and LCK region
        /// tables in that order, then one hard-wired region name, then the app config default. The
        /// first match wins, so a region present in two tables gets the earlier table's URL.
        /// </summary>
        public string GetUpdateUrl(Region region)
        {
            // Developer override — takes precedence over all region defaults
            try
            {
                // Registry.GetValue returns null when the key or value is missing. A non-string
                // value makes the cast throw, which the catch turns into a debug log and a
                // fall-through to the defaults.
                var overrideUrl = (string)Registry.GetValue(UPDATE_FEED_URL_OVERRIDE_KEY, UPDATE_FEED_URL_OVERRIDE_VALUE, null);
                if (!string.IsNullOrWhiteSpace(overrideUrl))
                {
                    Log.Info($"Update feed URL source: registry override ({overrideUrl})");
                    return overrideUrl;
                }
            }
            catch (Exception e)
            {
                Log.Debug($"Could not read UpdateFeedUrl registry override: {e.Message}");
            }

            Log.Info($"Update feed URL source: default (region={region.Name})");

            if (Common.Entity.Regions.PREPROD_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Common.Entity.Regions.PREPROD_UPDATE_URLS[region.Name];
            }

            if (Common.Entity.Regions.DCA_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Common.Entity.Regions.DCA_UPDATE_URLS[region.Name];
            }

            if (Common.Entity.Regions.APA_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Common.Entity.Regions.APA_UPDATE_URLS[region.Name];
            }

            if (Common.Entity.Regions.LCK_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Common.Entity.Regions.LCK_UPDATE_URLS[region.Name];
            }

            // The region name must match exactly, and this check only runs when none of the tables
            // contained the region.
            if (region.Name == "wszhy")
                return "https://workspaces-client-updates.s3.cn-northwest-1.amazonaws.com.cn/";

            return _appConfig.UpdateUrl;
        }

        public string GetCustomUpdateUrl(Region region)
        {
            // Appends "custom" with no separator, so a base ending in a slash, like the hard-wired
            // one above, becomes ".../custom".
            return GetUpdateUrl(region) + "custom";
        }

        public string Platform => "Windows";

        public string PlatformForCoBranding => Platform;

        public string PlatformAppName => _appConfig.PlatformAppName;

        public string GetIp()
        {
            string ip = null;
            try
            {
                // Only the first operational adapter decides the result. If that adapter has no
                // IPv4 unicast address, the lambda yields null and FirstOrDefault still picks that
                // null. Later adapters are not tried, so the method returns "Unknown".
                ip = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                    .Select(nic =>
                    {
                        var props = nic.GetIPProperties();
                        if (props == null)
                        {
                            return null;
                        }
                        var unicastAddresses = props.UnicastAddresses;
                        if(unicastAddresses == null)
                        {
                            return null;
                        }
                        return unicastAddresses
                             .FirstOrDefault(s => s.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)?.Address.ToString();
                    })
                    .FirstOrDefault();
            }
            catch (NetworkInformationException e)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {e}");
            }

            if (!string.IsNullOrWhiteSpace(ip))
                return ip;
            else
                return "Unknown";
        }

        public string GetSerialNumber()
        {
            string serialNumber = null;
            try
            {
                // Uses the MAC address of the first operational adapter. PhysicalAddress.ToString
                // gives uppercase hex with no separators, e.g. "00155D01AB2C". An adapter without
                // a hardware address, such as loopback, yields an empty string, which becomes
                // "Unknown" below.
                serialNumber = NetworkInterface.GetAllNetworkInterfaces()
                   .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                   .Select(nic => nic.GetPhysicalAddress().ToString())
                    .FirstOrDefault();
            }
            catch (NetworkInformationException e)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {e}");
            }

            if (!string.IsNullOrWhiteSpace(serialNumber))
                return serialNumber;
            else
                return "Unknown";
        }

        public string GetDeviceUUID()
        {
            if (deviceId != null)
                return deviceId;

            try
            {
                // The DeviceId library combines the machine name, processor ID, motherboard serial
                // and system drive serial into one string. If it throws, the MAC-based serial
                // number is used instead.
                deviceId = new DeviceIdBuilder()
                .AddMachineName()
                .AddProcessorId()
                .AddMotherboardSerialNumber()
                .AddSystemDriveSerialNumber()
                .ToString();
            }
            catch (Exception err)
            {
                Log.Debug($"Falling back to get uuid from serial number due to: {err}");
                // The fallback is cached too, so later calls never retry the hardware-based ID. If
                // no adapter is up, "Unknown" can be stored.
                deviceId = GetSerialNumber();
            }
            
            return deviceId;
        }
        #endregion

        #region IDevice Members
        public void LaunchUrl(string url)
        {
            ExecuteUrl(url);
        }

        public string BaseDirectory => AppDomain.CurrentDomain.BaseDirectory;

        public string AssetsDirectory => Path.Combine(BaseDirectory, ASSETS_DIR);

        public string AppDataFolder => _appConfig.AppDataFolder;

        public string LogFolder => _appConfig.LogFolder;
        #endregion

        #region Helpers

        public static void ExecuteUrl(string url)
        {
            try
            {
                // UseShellExecute lets the shell open the URL with the user's default handler
                // instead of treating it as an executable path. Failures are only logged, so
                // callers get no signal.
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (Exception e)
            {
                Log.Error("Unable to open link due to: {0}", e.Message);
            }
        }

        public string HostOS => "Windows";

        public string HostOSVersion
        {
            get
            {
                if (_hostOSVersion == null)
                {
                    // Built once, e.g. "[64 bit OS] 10.0.19045.0" with the four-part OS version,
                    // and then reused for the life of this object.
                    string osBitnessPrefix = Environment.Is64BitOperatingSystem ? "[64 bit OS] " : "[32 bit OS] ";
                    _hostOSVersion = osBitnessPrefix + Environment.OSVersion.Version.ToString();
                }
                return _hostOSVersion;
            }
        }
        #endregion

        public Proxy Proxy
        {
            get
            {
                try
                {
                    // ProxyEnable is read as an int and defaults to 0 when missing, so only a
                    // stored 1 enables the proxy. A non-integer value makes the cast throw, and
                    // the getter then returns Proxy.Empty.
                    Proxy proxy = new Proxy
                    {
                        Enabled = (int)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_ENABLE, 0) == 1
                    };
                    string proxyServer = (string)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_SERVER, null);

                    // When proxies are specified per scheme, the ProxyServer value looks like
                    // "https=host:port;http=host:port;ftp=host:port". Take the value for the
                    // HTTPS proxy if that's the case.
                    string[] proxyServers = proxyServer?.Split(';');
                    // A single entry without '=' is used as-is. With several entries or a scheme
                    // prefix, only the "https=" one is kept, and if none exists the address is null.
                    if (proxyServers != null && (proxyServers.Length > 1 || proxyServer.Contains("=")))
                    {
                        // "https=proxy:8443;http=proxy:8080" gives "proxy:8443", with the prefix
                        // matched case-insensitively. "proxy:8080" stays as it is. A lone
                        // "http=proxy:8080" has no https entry and gives null.
                        proxyServer = proxyServers.FirstOrDefault((c) => c.StartsWith(HTTPS, StringComparison.InvariantCultureIgnoreCase));
                        proxyServer = proxyServer?.Substring(HTTPS.Length);
                    }
                    proxy.Address = proxyServer;
                    string proxyOverride = (string)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_OVERRIDE, null);
                    bool bypassLocal = false;

                    string[] bypassValues = proxyOverride?.Split(';');
                    // ProxyOverride lists bypass hosts separated by semicolons, and <local> is
                    // recognized only as the last entry. Splitting a non-null string always yields
                    // at least one element, so Last() has something to return.
                    if (bypassValues != null && bypassValues.Last() == LOCAL)
                    {
                        bypassLocal = true;
                        // Only the "<local>" text is cut, so "*.corp.example;<local>" leaves
                        // "*.corp.example;" in BypassList, trailing semicolon included.
                        proxyOverride = proxyOverride.Substring(0, proxyOverride.Length - LOCAL.Length);
                    }
                    proxy.BypassOnLocal = bypassLocal;
                    proxy.BypassList = proxyOverride;

                    proxy.AutoConfigURL = (string)Registry.GetValue(REGISTRY_PROXY_KEY, AUTO_CONFIG_URL, null);

                    return proxy;
                }
                catch (Exception e)
                {
                    Log.Error($"Cannot retrieve system proxy - {e}");
                    // Any failure while reading or parsing discards the partly built proxy and
                    // returns Proxy.Empty.
                    return Proxy.Empty;
                }
            }
        }

        #region Common Interactors
        public string GetVendorName()
        {
            return _deviceInformationInteractor.GetVendorName();
        }

        public string GetModelNumber()
        {
            return _deviceInformationInteractor.GetModelNumber();
        }        
   
        #endregion

        #region Proxy constants
        const string REGISTRY_PROXY_KEY = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        const string PROXY_ENABLE = "ProxyEnable";
        const string PROXY_SERVER = "ProxyServer";
        const string PROXY_OVERRIDE = "ProxyOverride";
        const string AUTO_CONFIG_URL = "AutoConfigURL";
        const string LOCAL = "<local>";
        const string HTTPS = "https=";
        #endregion
    }
}
