/*
 * Answers device and environment queries for the client on Windows. Version and release date come
 * from app settings. Update URLs come from regional tables with an app-settings fallback. IP and
 * serial number come from the first network interface that is up, and proxy settings come from the
 * current user's Internet Settings registry key. The device UUID and the OS version string are
 * computed once and cached in fields, and vendor and model are delegated to the injected
 * device-information interactor. Most lookups catch failures and return a placeholder such as
 * "Unknown", "Not found" or Proxy.Empty instead of throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Configuration;
using Microsoft.Win32;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using DeviceId;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// Gets device information such as serial number, IP address, proxy, update url, client version, release date.
    /// </summary>
    public class WindowsDevice : IDevice
    {
        public const string UPDATE_URL_KEY = "UpdateUrl";
        private const string VERSION_KEY = "ProductVersion";
        private const string RELEASE_DATE_KEY = "ReleaseDate";
        private const string ASSETS_DIR = "Assets";

        private readonly IDeviceInformationInteractor _deviceInformationInteractor;

        /// <summary>
        /// Cache for GetDeviceUUID; it is null until the first call fills it.
        /// </summary>
        private string deviceId;
        public WindowsDevice(IDeviceInformationInteractor deviceInformationInteractor)
        {
            _deviceInformationInteractor = deviceInformationInteractor;
        }

        public string ProductVersion
        {
            get
            {
                return ConfigurationManager.AppSettings[VERSION_KEY] ?? "Not found";
            }
        }

        public string ClientReleaseDate
        {
            get
            {
                return ConfigurationManager.AppSettings[RELEASE_DATE_KEY] ?? "Not found";
            }
        }

        /// <summary>
        /// Checks three regional tables in a fixed order and returns the first match. After that it
        /// tries a hard-coded address for one region name, and otherwise uses the UpdateUrl app
        /// setting, which is null when that setting is absent.
        /// </summary>
        public string GetUpdateUrl(Region region)
        {
            if(Regions.DCA_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Regions.DCA_UPDATE_URLS[region.Name];
            }
            if (Regions.APA_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Regions.APA_UPDATE_URLS[region.Name];
            }
            if(Regions.LCK_UPDATE_URLS.ContainsKey(region.Name))
            {
                return Regions.LCK_UPDATE_URLS[region.Name];
            }
            if(region.Name == "wszhy")
            {
                return "https://workspaces-client-updates.cn-northwest.example/";
            }    
            return ConfigurationManager.AppSettings[UPDATE_URL_KEY];
        }

        public string GetCustomUpdateUrl(Region region)
        {
            // Appends "custom" with no separator, so the base URL is expected to end in '/'. If
            // the base is null, C# concatenation yields just "custom".
            return this.GetUpdateUrl(region) + "custom";
        }

        public string Platform
        {
            get
            {
                return "Windows";
            }
        }

        public string PlatformForCoBranding
        {
            get
            {
                return Platform;
            }
        }
        public string PlatformAppName
        {
            get
            {
                return "Windows";                
            }
        }

        public string GetIp()
        {
            string ip = null;
            try
            {
                // Keeps interfaces that are up, in the order the OS lists them, and maps each one
                // to its first IPv4 unicast address. FirstOrDefault takes the first interface's
                // result as it is, so if that result is null the method returns "Unknown".
                ip = NetworkInterface.GetAllNetworkInterfaces()
                              // that are up                              
                              .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                              // get ip address if exists
                              .Select(nic => nic?.GetIPProperties()?.UnicastAddresses?.FirstOrDefault(s => s.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)?.Address.ToString())
                              // select the first
                              .FirstOrDefault();
            }
            catch(NetworkInformationException neIExp)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {neIExp}");
            }
            
            if (!string.IsNullOrWhiteSpace(ip))
            {
                return ip;
            }

            return "Unknown";
        }

        public string GetSerialNumber()
        {
            string serialNumber = null;
            try
            {
                // Uses the physical (MAC) address of the first interface that is up.
                // PhysicalAddress.ToString gives uppercase hex digits with no separators, and an
                // interface without an address gives an empty string, which becomes "Unknown".
                serialNumber = NetworkInterface.GetAllNetworkInterfaces()
                            // that are up
                            .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                            // get the address
                            .Select(nic => nic.GetPhysicalAddress().ToString())
                            // select the first
                            .FirstOrDefault();
            }
            catch (NetworkInformationException neIExp)
            {
                Log.Debug($"GetAllNetworkInterfaces fails: {neIExp}");
            }
            if (!string.IsNullOrWhiteSpace(serialNumber))
            {
                return serialNumber;
            }

            return "Unknown";
        }

        public string GetDeviceUUID()
        {
            // Once set, the value is reused for the object's lifetime; the fallback from
            // GetSerialNumber, even "Unknown", is cached the same way.
            if (this.deviceId != null)
            {
                return this.deviceId;
            }

            try
            {
                // Combines machine name, processor id, motherboard serial and system-drive serial
                // through the DeviceId builder. Any exception from these hardware queries switches
                // to the network-based serial number.
                this.deviceId = new DeviceIdBuilder()
                    .AddMachineName()
                    .AddProcessorId()
                    .AddMotherboardSerialNumber()
                    .AddSystemDriveSerialNumber()
                    .ToString();
            }
            catch (Exception e)
            {
                Log.Debug($"Falling back to get uuid from serial number due to: {e}");
                this.deviceId = GetSerialNumber();
            }

            return this.deviceId;
        }

        public void LaunchUrl(string url)
        {
            ExecuteUrl(url);
        }

        public string BaseDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        public string AssetsDirectory
        {
            get
            {
                return Path.Combine(this.BaseDirectory, ASSETS_DIR);
            }
        }

        public string AppDataFolder
        {
            get
            {
                // The trailing separator lets callers append a file name directly.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Amazon Web Services", "Amazon WorkSpaces") + Path.DirectorySeparatorChar;
            }
        }

        public static void ExecuteUrl(string url)
        {
            // With UseShellExecute the shell opens the string with its default handler, such as
            // the browser for a web address. Failures are logged, not thrown.
            var info = new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            };
            try
            {
                Process.Start(info);
            }
            catch (Exception e)
            {
                Log.Error("Unable to open link due to: {0}", e.Message);
            }
        }
        public string HostOS => "Windows";
        private string _hostOSVersion;
        public string HostOSVersion
        {
            get
            {
                if (_hostOSVersion == null)
                {
                    // Built on first read, for example the bracketed bitness tag followed by the
                    // four-part OS version number.
                    _hostOSVersion = (Environment.Is64BitOperatingSystem ? "[64 bit OS] " : "[32 bit OS] ") + Environment.OSVersion.Version.ToString();
                }
                return _hostOSVersion;
            }
        }
        private const string REGISTRY_PROXY_KEY            = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        private const string PROXY_ENABLE            =       "ProxyEnable";
        private const string PROXY_SERVER            =       "ProxyServer";
        private const string PROXY_OVERRIDE          =       "ProxyOverride";
        private const string AUTO_CONFIG_URL         =       "AutoConfigURL";
        private const string LOCAL                   =       "<local>";
        private const string HTTPS                   =       "https=";


        public Proxy Proxy
        {
            get
            {
                try
                {
                    //reads system proxy registry values
                    var proxy = new Proxy();
                    // A missing ProxyEnable value defaults to 0, so the proxy counts as disabled.
                    // If the key itself is missing, GetValue returns null and the int cast throws,
                    // which the catch turns into Proxy.Empty.
                    proxy.Enabled =  (int)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_ENABLE, 0) == 1;
                    string serverIP = (string)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_SERVER, null);
                    var serverIPParsed = serverIP?.Split(';');
                    string address = null;
                    // A multi-part list like "http=a:80;https=b:443" or a single prefixed entry keeps
                    // only the https entry, here "b:443", or null if there is none; a single entry
                    // without '=' is used as is.
                    if (serverIPParsed != null && (serverIPParsed.Length > 1 || serverIP.Contains("=")))
                    {
                        address = serverIPParsed.FirstOrDefault(c => c.StartsWith(HTTPS, StringComparison.InvariantCultureIgnoreCase));
                        address = address?.Substring(HTTPS.Length);
                    }
                    else
                    {
                        address = serverIP;
                    }
                    proxy.Address = address;
                    string bypassList = (string)Registry.GetValue(REGISTRY_PROXY_KEY, PROXY_OVERRIDE, null);
                    bool bypassOnLocal = false;
                    var bypassListParsed = bypassList?.Split(';');
                    // Only a trailing "<local>" entry counts, and the match is exact and
                    // case-sensitive. With "*.corp;<local>" the flag is set and the list keeps
                    // "*.corp;", including its trailing semicolon.
                    if (bypassListParsed != null && bypassListParsed.Last() == LOCAL)  //special <local> bypass
                    {
                        bypassOnLocal = true;
                        bypassList = bypassList.Substring(0, bypassList.Length - LOCAL.Length);
                    }
                    proxy.BypassOnLocal = bypassOnLocal;
                    proxy.BypassList = bypassList;
                    // The PAC script address is passed on unchanged and is null when not set.
                    proxy.AutoConfigURL = (string)Registry.GetValue(REGISTRY_PROXY_KEY, AUTO_CONFIG_URL, null);
                    return proxy;
                }
                catch(Exception ex)
                {
                    Log.Error($"Cannot retrieve system proxy - {ex}");
                    return Proxy.Empty;
                }
            }
        }

        public string GetVendorName()
        {
            return _deviceInformationInteractor.GetVendorName();
        }

        public string GetModelNumber()
        {
            return _deviceInformationInteractor.GetModelNumber();
        }
    }
}
