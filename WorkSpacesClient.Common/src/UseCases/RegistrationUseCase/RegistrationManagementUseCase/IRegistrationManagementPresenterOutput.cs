/*
 * Declares how the registration management presenter updates its view: it fills the registration
 * list and the save-registration flag, or clears registration data. The view is also disposable.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase
{
    public interface IRegistrationManagementPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void PopulateRegistrationList(IEnumerable<RegistrationPersistenceDto> list);
        void PopulateSaveRegistration(bool saveRegistration);
        void ClearRegistrationData();
    }
}
