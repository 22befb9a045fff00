/*
 * Sends the user from the error screen to the registration, login, reconnect or PIN page.
 */
namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public interface IErrorRouter
    {
        void NavigateToRegistrationPage();
        void NavigateToLoginPage();
        void NavigateToReconnect();
        void NavigateToPinPage();
    }
}
