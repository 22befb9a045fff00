/*
 * Read-only application settings: version, release date, update URL, the all-user context flag,
 * process and platform app names, and the data and log folders.
 */
namespace WorkSpacesClient.Common.Infrastructure
{
    public interface IAppConfig
    {
        string ProductVersion { get; }
        string ClientReleaseDate { get; }
        string UpdateUrl { get; }
        bool IsAllUserContext { get; }
        string ProcessName { get;  }

        string AppDataFolder { get; }
        string LogFolder { get; }

        string PlatformAppName { get; }
    }
}
