/*
 * Declares the routes from session ended to reconnect, login or registration.
 */
namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public interface ISessionEndedRouter
    {
        void NavigateToReconnect();
        void NavigateToLogin();
        void NavigateToRegistration();
    }
}
