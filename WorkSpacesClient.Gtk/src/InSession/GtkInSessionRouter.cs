using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.InSession
{
    /// <summary>
    /// Shows the main window before routing, so session-end and status screens can be seen.
    /// </summary>
    public class GtkInSessionRouter : IInSessionRouter
    {
        private readonly IGtkRouter _gtkRouter;
        private readonly IGtkMainWindow _mainWindow;

        public GtkInSessionRouter(IGtkRouter gtkRouter, IGtkMainWindow mainWindow)
        {
            _gtkRouter = gtkRouter;
            _mainWindow = mainWindow;
        }

        public void SessionClosed(DisconnectReason reason, string reasonDetails)
        {
            // The main window is not brought back when the session ended with the "quit" details.
            if (reasonDetails != "quit")
            {
                _mainWindow.ShowWindow();
            }

            _gtkRouter.NavigateToSessionEndedUseCase(reason, reasonDetails);
        }

        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action)
        {
            if (_mainWindow != null)
            {
                _mainWindow.ShowWindow();
            }

            // Should call this regardless of the _mainWindow or not as the user may close the App while the session is 
            // connected and that means by the time this method is called the _mainWindow is null or not in a visible state.
            // So to bring the application back to the foreground show status
            _gtkRouter.NavigateToDisplayWorkspaceStatusUseCase(action);
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            throw new System.NotSupportedException();
        }
    }
}
