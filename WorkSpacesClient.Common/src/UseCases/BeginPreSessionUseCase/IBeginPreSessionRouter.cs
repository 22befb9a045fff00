using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase
{
    /// <summary>
    /// Navigation targets used once pre-session auth info is known. Each method leaves the current
    /// use case, so callers should treat it as the last step of the flow.
    /// </summary>
    public interface IBeginPreSessionRouter
    {
        /// <summary>
        /// Call the registration use case page for unregistered device.
        /// </summary>
        void NavigateToRegisterUseCase();

        /// <summary>
        /// Call the authentication use case page to be authenticated the user.
        /// </summary>
        /// <param name="method">the authentication methods.</param>
        /// <param name="startUpConfigDto">the startup config.</param>
        void NavigateToAuthenticationUseCase(IEnumerable<BaseAuthenticationMethod> method, StartUpConfigDto startUpConfigDto);

        /// <summary>
        /// Shows the error screen with the given context when pre-session lookup fails.
        /// </summary>
        void NavigateToErrorUseCase(ErrorContextDto e);
    }
}
