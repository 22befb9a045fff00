/*
 * Declares an asynchronous build of registration data from a registration code.
 */
using WorkSpacesClient.Common.Domain;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase
{
    public interface IRegistrationBuilderInteractor
    {
        Task<RegistrationData> BuildRegistrationData(string registrationCode);
    }
}
