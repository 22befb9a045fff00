/*
 * Supplies the IDevice details of the Android host. Package version and release date are read once
 * from the package manager when the object is constructed, and storage paths sit under the app's
 * internal files directory. Platform names are fixed, and the device id is read through an
 * external settings gateway built from the same context. Several other members return constant
 * values.
 */
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.Infrastructure
{
    /// <summary>
    /// Class implementing the behaviors of IDevice in an Android device.
    /// </summary>
    public class DroidDevice : IDevice
    {
        private const string CLIENT_VERSION_KEY = "Client Version";
        private const string MONO_BUNDLE = "MonoBundle";
        private const string ASSETS_DIR = "assets";
        private const string META_DATA_RELEASE_DATE_KEY = "wsclient_release_date";

        private Context _context;
        private PackageInfo _packageInfo;
        private ApplicationInfo _appInfo;
        private DroidExternalSettingsGateway _externalSettingsGateway;
        public string ProductVersion => _packageInfo?.VersionName;
        /// <summary>
        /// Null-conditional access means a missing application info, metadata bundle or
        /// release-date key yields null instead of throwing.
        /// </summary>
        public string ClientReleaseDate => _appInfo?.MetaData?.GetString(META_DATA_RELEASE_DATE_KEY);
        public string Platform => "Android";

        /// <summary>
        /// Create a new Client Device.
        /// </summary>
        /// <param name="context"></param>
        public DroidDevice(Context context)
        {
            _context = context;
            // If PackageManager is null, the package info stays null and ProductVersion returns
            // null.
            _packageInfo = _context.PackageManager?.GetPackageInfo(_context.PackageName, 0);
            // The MetaData flag makes the returned ApplicationInfo carry the metadata bundle that
            // ClientReleaseDate reads; without it that bundle is not filled in.
            _appInfo = _context.PackageManager?.GetApplicationInfo(_context.PackageName, PackageInfoFlags.MetaData);
            _externalSettingsGateway = new DroidExternalSettingsGateway(_context);
        }

        public string GetIp()
        {
            return "10.0.0.1";
        }

        public string GetSerialNumber()
        {
            return "00:00:00:00:00:00";
        }

        public string GetUpdateUrl(Region region)
        {
            return "";
        }

        public string GetCustomUpdateUrl(Region region)
        {
            return null;
        }

        public void LaunchEmailClient(string mailtoUrl)
        {

        }

        public void LaunchUrl(string url)
        {
            // A URL that no activity can handle is logged, not thrown.
            var intent = new Intent(Intent.ActionView, Uri.Parse(url));
            try
            {
                _context.StartActivity(intent);
            }
            catch (System.Exception e)
            {
                // Only the exception message is logged.
                Log.Error("Unable to open link due to: {0}", e.Message);
            }
        }

        public string GetDeviceUUID()
        {
            // Reads whatever identifier is stored under the DEVICE_ID key in the global namespace,
            // through the gateway created in the constructor; nothing is generated here.
            return _externalSettingsGateway.ReadExternalSetting<string>(ExternalSettingsNamespace.Global, DroidExternalSettingsGateway.DEVICE_ID);
        }

        public string MetricPlatformName => "WorkSpacesDroidClient";
        public string MandarkPlatformName => "WorkSpacesDroidMandark";
        public string BaseDirectory
        {
            get
            {
                var path = System.AppDomain.CurrentDomain.BaseDirectory;
                // The base directory normally ends with a separator, so GetDirectoryName only
                // drops that separator, turning "/a/b/" into "/a/b".
                var directory = System.IO.Path.GetDirectoryName(path);
                return directory;
            }
        }

        public string AssetsDirectory
        {
            get
            {
                // This is the same internal files directory that AppDataFolder builds on.
                return _context.FilesDir.AbsolutePath;
            }
        }

        public string AppDataFolder
        {
            get
            {
                var companyDataDirectory = new Java.IO.File(_context.FilesDir, "Amazon Web Services").AbsolutePath;
                // The trailing separator lets LogFolder append "logs" directly, giving the files
                // directory, then the two nested folders, then logs.
                return Path.Combine(companyDataDirectory, "Amazon WorkSpaces") + Path.DirectorySeparatorChar;
            }
        }
        /// <summary>
        /// The folder the logs are written to, as LoggingUtils names it.
        /// </summary>
        public string LogFolder => AppDataFolder + "logs";
        public string PlatformAppName => "Android";
        public string PlatformForCoBranding => "Android";
        public string HostOS => "Android";
        /// <summary>
        /// Casting the SDK enum to int gives the API level number, so an API level 33 device
        /// reports "33".
        /// </summary>
        public string HostOSVersion => (int)Build.VERSION.SdkInt + "";
        public Proxy Proxy => Proxy.Empty;
        public string GetVendorName() => string.Empty;
        public string GetModelNumber() => string.Empty;
    }
}
