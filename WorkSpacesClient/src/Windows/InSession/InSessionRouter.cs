/*
 * Each route runs the main window's Show through its Dispatcher, then asks the navigation service
 * for a view model and presenter pair. The navigation call passes a callback that loads the
 * route's input (reason, action or error context) into the presenter.
 */
using System.Windows;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Windows.UseCases.ErrorUseCase;
using WorkSpacesClient.Windows.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Windows.InSession
{
    /// <summary>
    /// Brings the main window back when a session ends or a self-service action takes over, and
    /// shows the page that follows.
    /// </summary>
    public class InSessionRouter : IInSessionRouter
    {
        private readonly INavigationService _navigationService;
        private readonly MainWindow _mainWindow;

        public InSessionRouter(INavigationService navigationService, MainWindow mainWindow)
        {
            _navigationService = navigationService;
            _mainWindow = mainWindow;
        }

        /// <summary>
        /// Navigation to the session-ended page happens on every call; only showing the window
        /// depends on the details.
        /// </summary>
        public void SessionClosed(DisconnectReason reason, string reasonDetails)
        {
            // The main window stays hidden when the session ended because the user quit.
            if (reasonDetails != "quit")
            {
                // Dispatcher.Invoke runs Show synchronously on the window's UI thread, so the
                // window is shown before navigation starts, even when this is called from a non-UI
                // thread.
                _mainWindow.Dispatcher.Invoke(_mainWindow.Show);
            }
            // The callback gets the view model and presenter; only the presenter is used,
            // receiving both the reason and the raw details string.
            _navigationService.NavigateTo<SessionEndedViewModel, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>(
                (vm, p) =>
                {
                    p.SetDisconnectReason(reason);
                    p.SetReasonDetails(reasonDetails);
                });
        }

        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action)
        {
            // Unlike SessionClosed, this route and the error route show the window on every call.
            _mainWindow.Dispatcher.Invoke(_mainWindow.Show);
            _navigationService.NavigateTo<DisplayWorkspaceStatusViewModel, DisplayWorkspaceStatusPresenter, IDisplayWorkspaceStatusPresenterInput, IDisplayWorkspaceStatusPresenterOutput>(
                (vm, p) => { p.SetAction(action); });
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _mainWindow.Dispatcher.Invoke(_mainWindow.Show);
            _navigationService.NavigateTo<ErrorViewModel, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }
    }
}
