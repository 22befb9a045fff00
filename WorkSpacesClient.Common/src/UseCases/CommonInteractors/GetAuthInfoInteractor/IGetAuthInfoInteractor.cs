using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor
{
    /// <summary>
    /// Fetches the branding and auth methods for a registration.
    /// </summary>
    public interface IGetAuthInfoInteractor
    {
        /// <summary>
        /// Call the WSB service to get authentication information.
        /// </summary>
        /// <param name="registrationCodeData">The user registration data( {@code RegistrationData} ).</param>
        /// <returns>Authentication information such as client branding, authentication methods.</returns>
        Task<GetAuthInfoResultDto> GetAuthInfo(RegistrationData registrationCodeData);
    }
}
