/*
 * Supplies settings to the service from whatever registration and user settings one scan of user
 * profiles returns. The first call to the region, registration, user settings or auto-log-upload
 * getter runs that scan, blocking until it finishes, and caches both results; later calls read
 * only the cache. A failed scan is logged and still counts as done, so the built-in defaults then
 * apply for the life of the instance. Proxy, IPv6 and the other getters return fixed values, and
 * every save or set method either does nothing or reports false.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;

namespace WorkSpacesClient.Windows.Service.Services;

/// <summary>
/// Implements ISettingsInteractor for the Windows service daemon.
/// Discovers settings from user profile registry keys since there's no user session.
/// </summary>
public class ServiceSettingsInteractor : ISettingsInteractor
{
    /// <summary>
    /// Source of the one-time profile scan whose two results fill the caches below.
    /// </summary>
    private readonly IUserProfileRegistrationDiscovery _userProfileDiscovery;
    /// <summary>
    /// Handed back unchanged by GetSessionSettings; nothing else in the class reads it.
    /// </summary>
    private readonly ISessionSettings _sessionSettings;

    // Cached discovered settings from user profiles
    private RegistrationCodePersistenceEntity? _cachedRegistration;
    private UserSettingsPersistenceDto? _cachedUserSettings;
    /// <summary>
    /// Set after the first attempt whether or not it succeeded, so a failed scan is never retried.
    /// </summary>
    private bool _hasDiscovered;

    public event EventHandler? InSessionPermissionsChanged;

    public ServiceSettingsInteractor(
        IUserProfileRegistrationDiscovery userProfileDiscovery,
        ISessionSettings sessionSettings)
    {
        _userProfileDiscovery = userProfileDiscovery;
        _sessionSettings = sessionSettings;
    }

    private async Task EnsureDiscoveredAsync()
    {
        if (_hasDiscovered) return;

        try
        {
            // Either value may come back null, and both are stored exactly as returned.
            var (registration, userSettings) = await _userProfileDiscovery.DiscoverLatestRegistrationCodeAsync();
            _cachedRegistration = registration;
            _cachedUserSettings = userSettings;
        }
        catch (Exception ex)
        {
            // Only the exception message is logged; the caches stay null and the getters fall back
            // to their defaults.
            Log.Warning("Failed to discover settings from user profiles: {0}", ex.Message);
        }

        _hasDiscovered = true;
    }

    public Region GetCurrentRegion()
    {
        // Waits synchronously on the async scan because this interface method returns a plain
        // value.
        EnsureDiscoveredAsync().GetAwaiter().GetResult();

        // The key must be both present and listed in Regions.All, so an unknown key falls through
        // to DefaultRegion instead of making the indexer throw.
        if (_cachedRegistration?.RegionKey != null && Regions.All.ContainsKey(_cachedRegistration.RegionKey))
        {
            return Regions.All[_cachedRegistration.RegionKey];
        }

        return Regions.DefaultRegion;
    }

    /// <summary>
    /// Returns fixed values and ignores anything the profile scan found.
    /// </summary>
    public ProxySettings GetProxySettings()
    {
        // Proxy settings are per-user and stored in user registry
        return new ProxySettings
        {
            ProxyAddress = null,
            ProxyPort = null,
            ProxyType = ProxyType.CustomProxy,
            UseTCPOnlyForWSP = false,
            UseProxyForWSPTCP = false,
            UseDualStackIPv6 = false
        };
    }

    public bool IsDualStackIPv6Enabled() => false;

    public bool GetUserAutoLogUploadSetting()
    {
        EnsureDiscoveredAsync().GetAwaiter().GetResult();

        // With no discovered settings the result is true, so automatic log upload stays on.
        return _cachedUserSettings?.AutoLogUploadSetting ?? true;
    }

    public ISessionSettings GetSessionSettings() => _sessionSettings;

    public RegistrationPersistenceDto GetCurrentRegistration()
    {
        EnsureDiscoveredAsync().GetAwaiter().GetResult();

        // Null when no profile yielded a registration.
        if (_cachedRegistration == null) return null;

        // Builds a new DTO on each call, and the region key is copied without the Regions.All
        // check that GetCurrentRegion applies.
        return new RegistrationPersistenceDto
        {
            RegistrationCode = _cachedRegistration.RegistrationCode,
            RegionCode = _cachedRegistration.RegionKey,
            OrgName = _cachedRegistration.OrgName
        };
    }

    public UserSettingsPersistenceDto GetUserSettings()
    {
        EnsureDiscoveredAsync().GetAwaiter().GetResult();

        // Returns a new default DTO on each call when nothing was discovered.
        return _cachedUserSettings ?? new UserSettingsPersistenceDto();
    }

    #region Unused properties (memory-only, returning defaults)

    public bool GetHwAccSetting() => false;

    /// <summary>
    /// Writes are refused: the call reports false and changes nothing.
    /// </summary>
    public Task<bool> SetCurrentRegistration(RegistrationCodePersistenceEntity CurrentRegEntity)
        => Task.FromResult(false);

    public Task UpdateCurrentRegistrationWithOrgName(string orgName)
        => Task.CompletedTask;

    /// <summary>
    /// Settings are not persisted here; the false result tells the caller that nothing was saved.
    /// </summary>
    public Task<bool> SaveSettings(UserSettingsPersistenceDto dto)
        => Task.FromResult(false);

    public Task<bool> GetLogLevelAdminSetting()
        => Task.FromResult(false);

    public Task<bool> GetRememberMeAdminSettingAsync(RegistrationPersistenceDto registration, bool makeServiceCall = false)
        => Task.FromResult(false);

    public Task<bool> SaveRememberMeSettingAsync(bool rememberMe)
        => Task.FromResult(false);

    public DCVSessionPeripheralSettingsPersistenceEntity GetPeripheralDevicesSettings()
        => new();

    public void SavePeripheralDevicesSettings(DCVSessionPeripheralSettingsPersistenceEntity devicesSettings)
    {
    }

    public bool GetRememberMeUserSetting() => false;

    public bool IsRememberMeEnabled() => false;

    public bool IsWindowFullScreen => false;

    public void SaveIsWindowFullScreen(bool value)
    {
    }

    public bool IsWindowFullScreenOnSelectedMonitors => false;

    public void SaveIsWindowFullScreenOnSelectedMonitors(bool value)
    {
    }

    public bool IsWindowFullScreenSingleMonitor => false;

    public void SaveIsWindowFullScreenSingleMonitor(bool value)
    {
    }

    public bool IsHighDpiStreamingMode => false;

    public void SaveIsHighDpiStreamingMode(bool value)
    {
    }

    public bool? CmdToCtrlEnabled => null;

    public void SaveIsCmdToCtrlEnabled(bool value)
    {
    }

    public bool? RightClickShortcutEnabled => null;

    public void SaveIsRightClickShortcutEnabled(bool value)
    {
    }

    public bool IsKeySettingsDefault => true;

    public bool OptionToAltEnabled => false;

    public void SaveIsOptionToAltEnabled(bool value)
    {
    }

    public void SetUseDualStackIPv6AdminSetting()
    {
    }

    public string LastProductVersion => string.Empty;

    public Task SaveLastProductVersion(string currentVersion)
        => Task.CompletedTask;

    public WindowPosition GetWindowPosition()
        => new(new System.Drawing.Rectangle(), false);

    public void SaveWindowPosition(WindowPosition position)
    {
    }

    public string LoadSelectedMonitors() => string.Empty;

    public void SaveSelectedMonitors(string selectedMonitors)
    {
    }

    public string LoadLatestOSDesktopLayout() => string.Empty;

    public void SaveLatestOSDesktopLayout(string latestOSDesktopLayout)
    {
    }

    public string BaseLocalizerVersion => string.Empty;

    public string BaseErrorDefinitionVersion => string.Empty;

    public string ExtendedLocalizerVersion => string.Empty;

    public string ExtendedErrorDefinitionVersion => string.Empty;

    public void UpdateLocalizerVersion(string version)
    {
    }

    public void UpdateErrorDefinitionVersion(string version)
    {
    }

    /// <summary>
    /// The admin default is true, which matches the user-level default in
    /// GetUserAutoLogUploadSetting.
    /// </summary>
    public Task<bool> GetAdminAutoLogUploadSettingAsync()
        => Task.FromResult(true);

    public Dictionary<InSessionPermission, bool> GetInSessionPermissions() => new();

    public void ResetInSessionPermissions()
    {
    }

    /// <summary>
    /// Only raises the change event with empty arguments; GetInSessionPermissions still returns a
    /// new empty dictionary.
    /// </summary>
    public void SetInSessionPermission(InSessionPermission permission, bool enabled)
    {
        InSessionPermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion
}
