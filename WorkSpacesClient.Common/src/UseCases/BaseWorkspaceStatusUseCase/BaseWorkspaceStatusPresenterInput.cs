/*
 * Declares ButtonType, whose None is the zero default, and the status page's navigations to the
 * reconnect, pre-session, registration or PIN pages.
 */
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase
{
    public enum ButtonType
    {
        None,
        REFRESH
    }

    public interface IBaseWorkspaceStatusPresenterInput : IPresenterInputBase
    {
        void NavigateToReconnectUseCase();

        void NavigateToBeginPreSessionUseCase();

        void NavigateToRegistrationUseCase();

        void NavigateToPinPage();
    }
}
