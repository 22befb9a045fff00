/*
 * Holds the startup rules the presenter consults: the one-time startup work, whether that work has
 * already run, and whether the client must go to registration. It reads stored settings through
 * the setting persistence interactor and application state through the state manager.
 */
using WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.StartupUseCase
{
    public class StartupInteractor
    {
        private readonly ISettingPersistenceInteractor _settingPersistenceInteractor;
        private IDesktopUpdateInteractor _desktopUpdateInteractor;
        private IStateManager _stateManager;
        private IRegistrationEvent _registrationEvent;


        public StartupInteractor(ISettingPersistenceInteractor settingInteractor,
                                 IDesktopUpdateInteractor desktopUpdateInteractor,
                                 IStateManager stateManager,
                                 IRegistrationEvent registrationEvent)
        {
            _settingPersistenceInteractor = settingInteractor;
            _desktopUpdateInteractor = desktopUpdateInteractor;
            _stateManager = stateManager;
            _registrationEvent = registrationEvent;
        }

        /// <summary>
        /// Starts the update check, then applies the dual-stack IPv6 admin setting, so the logged
        /// user value is read after that setting has been applied.
        /// </summary>
        public void PerformStartupActions()
        {
            _desktopUpdateInteractor.CheckForUpdates();
            _settingPersistenceInteractor.SetUseDualStackIPv6AdminSetting();

            Log.Info("IPv6 Opt-In Setting Value: " + _settingPersistenceInteractor.GetUserSettings().UseDualStackIPv6);
        }

        /// <summary>
        /// True when the Init state is missing or false. Once the presenter records Init as true,
        /// startup actions are skipped.
        /// </summary>
        public bool CanPerformStartupActions()
        {
            return !_stateManager.WorkspaceAppStates.ContainsKey(WorkspaceAppState.Init) || !_stateManager.WorkspaceAppStates[WorkspaceAppState.Init];
        }

        /// <summary>
        /// Decides whether to open registration by comparing the stored registration code with the
        /// one in the DTO. A null DTO counts as having no new code and as not being an SSO resume.
        /// </summary>
        public bool ShouldNavigateToRegistrationUseCase(StartUpConfigDto dto)
        {
            string currentRegistrationCode = _settingPersistenceInteractor.GetCurrentRegistration()?.RegistrationCode;
            bool hasCurrentRegistrationCode = !string.IsNullOrWhiteSpace(currentRegistrationCode);
            bool hasNewRegistrationCode = !string.IsNullOrWhiteSpace(dto?.RegCode);
            bool registrationCodeMatches = string.Equals(currentRegistrationCode, dto?.RegCode, System.StringComparison.Ordinal);

            // On SSO resume the register use case is only needed when no
            // registration code is stored yet; the incoming code is not compared.
            if (dto?.IsSsoResume() == true)
            {
                return !hasCurrentRegistrationCode;
            }

            // If no code is stored yet, registration is required whatever the DTO holds.
            if (!hasCurrentRegistrationCode)
            {
                return true;
            }

            // With "ABC" stored, a DTO code of "ABC" or blank gives false, while "XYZ" or "abc"
            // gives true, because the comparison is ordinal and case-sensitive.
            return hasNewRegistrationCode && !registrationCodeMatches;

        }
    }
}
