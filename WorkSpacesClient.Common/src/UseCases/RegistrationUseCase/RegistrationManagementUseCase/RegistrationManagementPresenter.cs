using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase
{
    /// <summary>
    /// Class controlling RegistrationManagementPresenter class implementing IRegistrationManagementPersenterInput
    /// which will have all the presenter related APIs 
    /// </summary>
    public class RegistrationManagementPresenter : PresenterBase<IRegistrationManagementPresenterOutput>, IRegistrationManagementPersenterInput
    {
        private IRegistrationsInteractor _registrationsInteractor;

        private ISettingsInteractor _settingInteractor;

        private IStateManager _stateManager;

        private readonly ISessionManagerWithUpdate _sessionManager;

        /// <summary>
        /// Method to DisplayInUse for displaying InUse string
        /// </summary>
        public Boolean DisplayInUse => _stateManager.WorkspaceAppStates[WorkspaceAppState.Streaming];

        /// <summary>
        /// RegistrationManagementPresenter constructor
        /// </summary>
        /// <param name="settingInteractor">SettingInteractor</param>
        /// <param name="registrationsInteractor">RegistrationInteractor</param>
        /// <param name="stateManager">StateManager</param>
        /// <param name="sessionManager">SessionManager</param>
        public RegistrationManagementPresenter(ISettingsInteractor settingInteractor, IRegistrationsInteractor registrationsInteractor, IStateManager stateManager, ISessionManagerWithUpdate sessionManager)
        {
            _settingInteractor = settingInteractor;
            _registrationsInteractor = registrationsInteractor;
            _stateManager = stateManager;
            _sessionManager= sessionManager;
        }


        /// <summary>
        /// Method to handle the begin use case and populate the list of registration saved
        /// </summary>
        /// <returns>A task object</returns>
        public async Task BeginUseCase()
        {
            if (Ui == null)
            {
                Log.Warning($"Ui object is null in RegistrationManagementPresenter::BeginUseCase");
                return;
            }

            // The save-registration toggle is filled before the list so the view knows the setting
            // when the entries arrive.
            Ui.PopulateSaveRegistration(_settingInteractor.GetUserSettings().SaveRegistrationList);

            IRegistrationManagementPresenterOutput uiPresenterOutput = Ui;
            var registrationList = await _registrationsInteractor.GetRegistrationList();
            uiPresenterOutput.PopulateRegistrationList(registrationList);
        }

        /// <summary>
        /// Method to remove registration asynchronously.
        /// </summary>
        /// <param name="RegistrationCode">Registration code to be removed</param>
        /// <returns>a task object</returns>
        public async Task RemoveRegistration(string RegistrationCode)
        {
            await _registrationsInteractor.DeleteRegistrationCode(RegistrationCode);
        }

        /// <summary>
        /// Method to update the registration cache asynchronously when user enters the rename
        /// </summary>
        /// <param name="dto">updated registration DTO</param>
        /// <returns>a task object</returns>
        public async Task SaveRegistrationChange(RegistrationPersistenceDto dto)
        {
           
            await _registrationsInteractor.UpdateRegistrationCodeAttributes(dto);
        }

        /// <summary>
        /// Save the value of save regitration
        /// </summary>
        /// <param name="saveRegistration">boolean value for save registration</param>
        /// <returns>a task object</returns>
        public async Task SaveSaveRegistration(bool saveRegistration)
        {
            UserSettingsPersistenceDto settings = _settingInteractor.GetUserSettings();
            settings.SaveRegistrationList = saveRegistration;
            await _settingInteractor.SaveSettings(settings);

            // Turning saving off only clears what the view shows; whether stored codes are removed
            // is left to the settings interactor.
            if (!saveRegistration)
            {
                Ui?.ClearRegistrationData();
            }
            else
            {
                if (Ui != null)
                {
                    //needs to refresh the list
                    var registrationList = await _registrationsInteractor.GetRegistrationList();
                    Ui.PopulateRegistrationList(registrationList);
                }
            }
        }

        /// <summary>
        /// Get registrations list
        /// </summary>
        /// <returns>registration list</returns>
        public async Task<IEnumerable<RegistrationPersistenceDto>> GetRegistrationsList()
        {
            return await _registrationsInteractor.GetRegistrationList();
        }

        /// <summary>
        /// Asks the interactor whether remember-me is enabled remotely for this registration code.
        /// </summary>
        public async Task<bool> GetRemoteRememberMeAdminSetting(string registrationCode)
        {
            return await _registrationsInteractor.IsRememberMeAdminSettingEnabledRemotely(registrationCode);
        }

        /// <summary>
        /// True only when remember-me moves from off to on; turning it off or leaving it unchanged
        /// never triggers the alert.
        /// </summary>
        public bool ShowRememberMeAlert(bool currentRememberMe, bool updatedRememberMe)
        {
            return !currentRememberMe && updatedRememberMe;
        }

        /// <summary>
        /// Only turning remember-me off touches the live session; turning it on does nothing until
        /// a later session.
        /// </summary>
        public void UpdateRememberMeForCurrentSession(bool updatedRememberMe)
        {
            if (!updatedRememberMe)
            {
                // Does nothing when there is no current session.
                _sessionManager.CurrentSession?.RememberMeCurrentSession(false);
            }
        }

    }
}
