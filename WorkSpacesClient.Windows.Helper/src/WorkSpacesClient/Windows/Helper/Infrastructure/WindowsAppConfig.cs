/*
 * Supplies Windows paths and identity values to the shared code through IAppConfig. The product
 * version is read from the installed client executable's file metadata, and the data and log
 * folders sit under the current user's local application data. The other values are fixed
 * constants.
 */
using System.Diagnostics;
using System.IO;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Windows.Helper.Infrastructure
{
    public class WindowsAppConfig : IAppConfig
    {
        public const string UPDATE_URL_KEY = "UpdateUrl";

        private const string VERSION_KEY = "ProductVersion";

        private const string RELEASE_DATE_KEY = "ReleaseDate";

        private const string WorkSpaces = "workspaces";

        /// <summary>
        /// Resolves to LocalApplicationData\Programs\Amazon Web Services, Inc\Amazon
        /// WorkSpaces\workspaces.exe for the current user.
        /// </summary>
        private readonly string WorkSpaceExePath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Programs", "Amazon Web Services, Inc", "Amazon WorkSpaces") + Path.DirectorySeparatorChar + "workspaces.exe";

        public string ProductVersion
        {
            get
            {
                // Any failure, and a missing executable, both fall through to string.Empty, so
                // callers never see an exception here.
                try
                {
                    if (File.Exists(WorkSpaceExePath))
                    {
                        // Reads the version resource of the executable on every access. No value
                        // is cached.
                        return FileVersionInfo.GetVersionInfo(WorkSpaceExePath).ProductVersion;
                    }
                }
                catch
                {
                }
                return string.Empty;
            }
        }

        public string ClientReleaseDate
        {
            get
            {
                // Fixed placeholder. The release date is never looked up, and RELEASE_DATE_KEY and
                // VERSION_KEY are not read in this class.
                return "Not found";
            }
        }

        public string UpdateUrl
        {
            get
            {
                return "https://client-updates.example/";
            }
        }

        /// <summary>
        /// Per-user context, matching the per-user LocalApplicationData paths used above.
        /// </summary>
        public bool IsAllUserContext => false;

        public string ProcessName => WorkSpaces;

        public string PlatformAppName => "WindowsHelper";

        /// <summary>
        /// Ends with a directory separator, so callers appending a file name by string
        /// concatenation get a valid path.
        /// </summary>
        public string AppDataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Amazon Web Services", "Amazon WorkSpaces") + Path.DirectorySeparatorChar ;

        /// <summary>
        /// Resolves to AppDataFolder\logs\helper. Path.Combine handles the trailing separator
        /// already on AppDataFolder.
        /// </summary>
        public string LogFolder => Path.Combine(AppDataFolder, "logs", "helper");
    }
}
