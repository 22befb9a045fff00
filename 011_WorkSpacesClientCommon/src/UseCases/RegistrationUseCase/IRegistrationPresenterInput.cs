using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonDtos;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.InfrastructureGateway;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase.AuthenticationProvider;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.UseCases.WarpDriveUseCase.WarpDrivePersistenceUseCase;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Presenter input for entering a registration code and listing saved ones.
    /// </summary>
    public interface IRegistrationPresenterInput : IPresenterInputBase
    {
        Task PopulateRegistrationCodeList();
        Task SubmitRegistration(string registrationCode);
    }
}
