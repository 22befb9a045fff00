using System;
using System.Configuration;
using System.IO;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// The client program's configuration: version, release date and update URL come from its
    /// app settings, its data lives in the user's local application data.
    /// </summary>
    public class WindowsClientAppConfig : IAppConfig
    {
        private const string VERSION_KEY = "ProductVersion";
        private const string RELEASE_DATE_KEY = "ReleaseDate";
        private const string UPDATE_URL_KEY = "UpdateUrl";

        private static readonly string DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Common.Constants.Path.BELLATIAFolderName, Common.Constants.Path.WorkspaceFolderName) + Path.DirectorySeparatorChar;

        public string ProductVersion => ConfigurationManager.AppSettings[VERSION_KEY] ?? "Not found";

        public string ClientReleaseDate => ConfigurationManager.AppSettings[RELEASE_DATE_KEY] ?? "Not found";

        public string UpdateUrl => ConfigurationManager.AppSettings[UPDATE_URL_KEY];

        /// <summary>
        /// An install for all users carries the background service beside the client.
        /// </summary>
        public bool IsAllUserContext => File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Services", "WorkSpacesService.exe"));

        public string ProcessName => "workspaces";

        public string PlatformAppName => "Windows";

        public string AppDataFolder => DataPath;

        public string LogFolder => Path.Combine(DataPath, "logs");
    }
}
