/*
 * Gives the service a read-only view of user settings, built once from the newest registration
 * found across user profiles. The sync and async getters share one discovery routine that runs on
 * first use. It caches an entity holding the registration, with its region key checked against
 * Regions.All, and a proxy block mapped from the discovered user settings. Failures are swallowed
 * and still mark discovery as done, so later reads return empty defaults. Save and remove calls
 * report false.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;
using UseCaseHttp = WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Windows.Service.Services;

/// <summary>
/// Read-only gateway that discovers user settings from user profile registry keys.
/// The service cannot write to HKCU, so save operations are no-ops.
/// </summary>
public class ServiceUserSettingsGateway : ISettingPersistenceGateway<UserSettingsPersistenceEntity>
{
    private readonly IUserProfileRegistrationDiscovery _userProfileDiscovery;
    /// <summary>
    /// Stays null when no registration was found or when discovery threw.
    /// </summary>
    private UserSettingsPersistenceEntity? _cachedSettings;
    /// <summary>
    /// Nothing in the class resets this flag, so the cache is filled at most once per instance.
    /// </summary>
    private bool _hasDiscovered;

    public ServiceUserSettingsGateway(IUserProfileRegistrationDiscovery userProfileDiscovery)
    {
        _userProfileDiscovery = userProfileDiscovery;
    }

    public UserSettingsPersistenceEntity GetSettings()
    {
        EnsureDiscovered();
        // Returns a new empty entity on each call when nothing was cached.
        return _cachedSettings ?? new UserSettingsPersistenceEntity();
    }

    public async Task<UserSettingsPersistenceEntity> GetSettingsAsync()
    {
        await EnsureDiscoveredAsync();
        return _cachedSettings ?? new UserSettingsPersistenceEntity();
    }

    public bool SaveSettings(UserSettingsPersistenceEntity settings) => false;

    public Task<bool> SaveSettingsAsync(UserSettingsPersistenceEntity settings)
        => Task.FromResult(false);

    public Task<bool> RemoveSettingsAsync()
        => Task.FromResult(false);

    private void EnsureDiscovered()
    {
        if (_hasDiscovered) return;
        // Checks the flag first so that cached reads do not create and block on a task.
        EnsureDiscoveredAsync().GetAwaiter().GetResult();
    }

    private async Task EnsureDiscoveredAsync()
    {
        if (_hasDiscovered) return;

        try
        {
            var (registration, userSettings) = await _userProfileDiscovery.DiscoverLatestRegistrationCodeAsync();

            // Without a registration, any user settings are ignored and the cache stays null.
            if (registration != null)
            {
                // Validate the region key
                if (!string.IsNullOrEmpty(registration.RegionKey) &&
                    !Regions.All.ContainsKey(registration.RegionKey))
                {
                    // An unknown key is replaced by the default region's name, while a null or
                    // empty key is kept as it is; this changes the returned registration object
                    // itself.
                    registration.RegionKey = Regions.DefaultRegion.Name;
                }

                _cachedSettings = new UserSettingsPersistenceEntity
                {
                    CurrentRegistration = registration
                };

                // The proxy block is left unset when no user settings came back.
                if (userSettings != null)
                {
                    // Maps the proxy type to flags: SystemProxy sets UseProxy and NoProxy sets
                    // NoProxy. Any other type, such as CustomProxy, leaves both flags false but
                    // keeps the address and port.
                    _cachedSettings.Proxy = new ProxyPersistenceEntity
                    {
                        ProxyAddress = userSettings.ProxyAddress,
                        ProxyPort = userSettings.ProxyPort,
                        UseProxy = userSettings.ProxyType == UseCaseHttp.ProxyType.SystemProxy,
                        NoProxy = userSettings.ProxyType == UseCaseHttp.ProxyType.NoProxy
                    };
                }
            }
        }
        catch
        {
            // Discovery failed, use empty settings
        }

        // Set even after a failure, so discovery is attempted only once per instance.
        _hasDiscovered = true;
    }
}
