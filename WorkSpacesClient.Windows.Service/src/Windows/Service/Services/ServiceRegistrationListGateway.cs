using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;

namespace WorkSpacesClient.Windows.Service.Services;

/// <summary>
/// Gateway for handling registration code lists in the service context
/// </summary>
public class ServiceRegistrationListGateway : ISettingPersistenceGateway<List<RegistrationCodePersistenceEntity>>
{
    private readonly IUserProfileRegistrationDiscovery _userProfileDiscovery;
    /// <summary>
    /// Null only until the first discovery finishes; afterwards it always holds a list, possibly
    /// empty.
    /// </summary>
    private List<RegistrationCodePersistenceEntity>? _cachedList;
    private bool _hasDiscovered;

    public ServiceRegistrationListGateway(IUserProfileRegistrationDiscovery userProfileDiscovery)
    {
        _userProfileDiscovery = userProfileDiscovery;
    }

    public List<RegistrationCodePersistenceEntity> GetSettings()
    {
        EnsureDiscovered();
        // The fallback covers a null cache; callers always receive a list, never null.
        return _cachedList ?? new List<RegistrationCodePersistenceEntity>();
    }

    public async Task<List<RegistrationCodePersistenceEntity>> GetSettingsAsync()
    {
        await EnsureDiscoveredAsync();
        return _cachedList ?? new List<RegistrationCodePersistenceEntity>();
    }

    /// <summary>
    /// Returns false so callers see every save as failed; the cache is not changed either.
    /// </summary>
    public bool SaveSettings(List<RegistrationCodePersistenceEntity> settings)
    {
        // In the service context, we don't persist changes
        return false;
    }

    public Task<bool> SaveSettingsAsync(List<RegistrationCodePersistenceEntity> settings)
    {
        // In the service context, we don't persist changes
        return Task.FromResult(false);
    }

    public Task<bool> RemoveSettingsAsync()
    {
        // In the service context, we don't persist changes
        return Task.FromResult(false);
    }

    /// <summary>
    /// Synchronous callers share the same one-shot discovery and cache as the async path.
    /// </summary>
    private void EnsureDiscovered()
    {
        if (_hasDiscovered)
        {
            return;
        }

        // Block until discovery completes for callers using the synchronous API
        EnsureDiscoveredAsync().GetAwaiter().GetResult();
    }

    private async Task EnsureDiscoveredAsync()
    {
        if (_hasDiscovered)
        {
            return;
        }

        try
        {
            // Only the code is kept; the second tuple element is discarded.
            var (registrationCode, _) = await _userProfileDiscovery.DiscoverLatestRegistrationCodeAsync();
            if (registrationCode is not null)
            {
                // Validate the discovered region key. If it matches a known region use it,
                // otherwise fall back to the default region to avoid forcing the unknown region.
                if (!string.IsNullOrEmpty(registrationCode.RegionKey))
                {
                    // An empty or null region key is left as is; only a non-empty key that is not
                    // in Regions.All is replaced.
                    if (!Regions.All.ContainsKey(registrationCode.RegionKey))
                    {
                        registrationCode.RegionKey = Regions.DefaultRegion.Name;
                    }
                }

                // The cache holds at most one entry, the newest code found across profiles.
                _cachedList = new List<RegistrationCodePersistenceEntity> { registrationCode };
            }
            else
            {
                _cachedList = new List<RegistrationCodePersistenceEntity>();
            }
        }
        catch
        {
            // Discovery failure shouldn't crash the service; return empty list
            _cachedList = new List<RegistrationCodePersistenceEntity>();
        }
        finally
        {
            // Set in finally so a failed discovery is never retried: the empty list from the catch
            // is served for the life of this instance.
            _hasDiscovered = true;
        }
    }
}
