namespace WorkSpacesClient.Windows.Service.Infrastructure
{
    using System;
    using System.IO;

    using WorkSpacesClient.Common.Infrastructure;
    using WorkSpacesClient.Common.Infrastructure.Diagnostics;

    /// <summary>
    /// Get app configuration based on windows platform.
    /// </summary>
    public class WindowsAppConfig : IAppConfig
    {
        /// <summary>
        /// the key name of registry for update url.
        /// </summary>
        public const string UPDATE_URL_KEY = "UpdateUrl";

        /// <summary>
        /// the key name of registry for app version.
        /// </summary>
        private const string VERSION_KEY = "ProductVersion";

        /// <summary>
        /// the key name of registry for release date.
        /// </summary>
        private const string RELEASE_DATE_KEY = "ReleaseDate";

        private const string WorkSpaces = "workspaces";
        private const string Service = "service";

        /// <summary>
        /// Points at the parent of the service's base directory. The client executable and the data
        /// folder are both looked up one level above the service binaries.
        /// </summary>
        private static readonly string WorkSpacesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..");

        private static readonly string WorkSpaceExePath = WorkSpacesPath + Path.DirectorySeparatorChar + "workspaces.exe";

        /// <summary>
        /// The trailing separator is kept, so AppDataFolder ends with one.
        /// </summary>
        private static readonly string DataPath = WorkSpacesPath + Path.DirectorySeparatorChar + "Data" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Gets app version.
        /// </summary>
        public string ProductVersion
        {
            get
            {
                try
                {
                    if (!File.Exists(WorkSpaceExePath))
                    {
                        Log.Warning("workspaces.exe does not exist");
                    }
                    else
                    {
                        return System.Diagnostics.FileVersionInfo.GetVersionInfo(WorkSpaceExePath).ProductVersion!;
                    }
                }
                catch
                {
                    /* ignored */
                }

                // A missing executable, or any exception while reading version info, yields an
                // empty string instead of propagating.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets app release date.
        /// </summary>
        public string ClientReleaseDate => "Not found";

        /// <summary>
        /// Gets app update url.
        /// </summary>
        public string UpdateUrl => "https://updates.example/";

        public bool IsAllUserContext => true;

        public string ProcessName => WorkSpaces;

        public string PlatformAppName => "WindowsService";

        public string AppDataFolder => DataPath;

        /// <summary>
        /// Combining with the trailing separator yields "&lt;parent&gt;\Data\logs" without doubling
        /// the separator.
        /// </summary>
        public string LogFolder => $@"{Path.Combine(DataPath, "logs")}";
    }
}
