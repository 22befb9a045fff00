/*
 * Declares the asynchronous calls a registration view makes to its presenter: one loads the saved
 * registration codes for display, the other submits a code the user entered.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Presenter input for entering a registration code and listing saved ones.
    /// </summary>
    public interface IRegistrationPresenterInput : IPresenterInputBase
    {
        /// <summary>
        /// Returns a Task so the view can await the list being filled before it relies on it.
        /// </summary>
        Task PopulateRegistrationCodeList();
        Task SubmitRegistration(string registrationCode);
    }
}
