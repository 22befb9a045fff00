/*
 * Declares the settings facade: user, session and proxy settings, the current registration and
 * region, the remember-me, log level and auto log upload admin flags, window and monitor layout,
 * keyboard mappings, localizer and error definition versions, and in-session permissions. Most
 * reads are synchronous properties or getters. A few calls return tasks, such as setting the
 * current registration and looking up admin settings. An InSessionPermissionsChanged event sits
 * alongside the permission getters and setters.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
    public interface ISettingsInteractor
    {
        UserSettingsPersistenceDto GetUserSettings();
        ISessionSettings GetSessionSettings();
        CommonGateways.HttpClientWorker.ProxySettings GetProxySettings();
        bool GetHwAccSetting();
        RegistrationPersistenceDto GetCurrentRegistration();

        /// <summary>
        /// Sets the current registration to the CurrentRegEntity.
        /// Also checks if the RegCode exists in the current list of registrations.
        /// If so it udpates the Registration information, else pops one new registration
        /// </summary>
        /// <param name="CurrentRegEntity"></param>
        Task<bool> SetCurrentRegistration(RegistrationCodePersistenceEntity CurrentRegEntity);
        Region GetCurrentRegion();
        Task UpdateCurrentRegistrationWithOrgName(string orgName);
        Task<bool> SaveSettings(UserSettingsPersistenceDto dto);
        Task<bool> GetLogLevelAdminSetting();
        /// <summary>
        /// The optional makeServiceCall flag is false when the caller omits it.
        /// </summary>
        Task<bool> GetRememberMeAdminSettingAsync(RegistrationPersistenceDto registration, bool makeServiceCall = false);
        Task<bool> SaveRememberMeSettingAsync(bool rememberMe);
        DCVSessionPeripheralSettingsPersistenceEntity GetPeripheralDevicesSettings();
        void SavePeripheralDevicesSettings(DCVSessionPeripheralSettingsPersistenceEntity devicesSettings);
        bool GetRememberMeUserSetting();
        bool IsRememberMeEnabled();
        bool IsDualStackIPv6Enabled();
        /// <summary>
        /// Each window mode flag pairs a read-only property with a Save method, so through this
        /// interface it can be changed only by that Save call.
        /// </summary>
        bool IsWindowFullScreen { get; }
        void SaveIsWindowFullScreen(bool value);
        bool IsWindowFullScreenOnSelectedMonitors { get; }
        void SaveIsWindowFullScreenOnSelectedMonitors(bool value);
        bool IsWindowFullScreenSingleMonitor { get; }
        void SaveIsWindowFullScreenSingleMonitor(bool value);
        bool IsHighDpiStreamingMode { get; }
        void SaveIsHighDpiStreamingMode(bool value);
        /// <summary>
        /// This flag is nullable, like RightClickShortcutEnabled, so null can stand apart from an
        /// explicit true or false.
        /// </summary>
        bool? CmdToCtrlEnabled { get; }
        void SaveIsCmdToCtrlEnabled(bool value);
        bool? RightClickShortcutEnabled { get; }
        void SaveIsRightClickShortcutEnabled(bool value);
        /// <summary>
        /// This flag has no Save counterpart, so through this interface it can only be read.
        /// </summary>
        bool IsKeySettingsDefault { get; }
        bool OptionToAltEnabled { get; }
        void SaveIsOptionToAltEnabled(bool value);
        void SetUseDualStackIPv6AdminSetting();
        string LastProductVersion { get; }
        /// <summary>
        /// Saving the last product version returns a task, while the other Save methods here return
        /// void.
        /// </summary>
        Task SaveLastProductVersion(string currentVersion);
        WindowPosition GetWindowPosition();
        void SaveWindowPosition(WindowPosition position);
        /// <summary>
        /// The selected monitors and the desktop layout are kept as plain strings through Load and
        /// Save pairs.
        /// </summary>
        string LoadSelectedMonitors();
        void SaveSelectedMonitors(string selectedMonitors);
        string LoadLatestOSDesktopLayout();
        void SaveLatestOSDesktopLayout(string latestOSDesktopLayout);
        /// <summary>
        /// Base and extended versions are read separately, while each update call takes a single
        /// version string.
        /// </summary>
        string BaseLocalizerVersion { get; }
        string BaseErrorDefinitionVersion { get; }
        string ExtendedLocalizerVersion { get; }
        string ExtendedErrorDefinitionVersion { get; }
        void UpdateLocalizerVersion(string version);
        void UpdateErrorDefinitionVersion(string version);

        bool GetUserAutoLogUploadSetting();
        Task<bool> GetAdminAutoLogUploadSettingAsync();
        event EventHandler InSessionPermissionsChanged;
        /// <summary>
        /// Permission state is a dictionary keyed by InSessionPermission. Single entries are
        /// changed with SetInSessionPermission, and ResetInSessionPermissions takes no arguments.
        /// </summary>
        Dictionary<InSessionPermission, bool> GetInSessionPermissions();
        void ResetInSessionPermissions();
        void SetInSessionPermission(InSessionPermission permission, bool enabled);
    }
}
