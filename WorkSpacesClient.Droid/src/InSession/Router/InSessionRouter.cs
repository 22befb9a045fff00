/*
 * Handles in-session navigation by passing each screen change to RouterService. The two-argument
 * SessionClosed shows the session-ended screen, and NavigateToDisplayWorkspaceStatusUseCase shows
 * the workspace status screen. Each call names the fragment, the presenter and its input and
 * output interfaces as type arguments, plus a callback that loads data into the presenter.
 */
using System;

using Autofac;

using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;

using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.InSession;
using Diagnostics = WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Droid.InSession.Router
{
    public class InSessionRouter : IInSessionRouter
    {
        #region Member Data
        private readonly RouterService _routerService;
        #endregion
        #region Initialization
        public InSessionRouter(RouterService routerService)
        {
            _routerService = routerService;
        }
        #endregion

        #region IRouter Implementation
        public void SessionClosed(DisconnectReason reason)
        {
            Diagnostics.Log.Debug("go to session close");
        }
        #endregion

        #region IInSessionRouter Implementation
        public void NavigateToDisplayWorkspaceStatusUseCase(Common.Constants.Constants.SelfService.Action action)
        {
            // The callback passes the chosen self-service action to the presenter that
            // RouterService sets up for the status fragment.
            _routerService.NavigateTo<
                DisplayWorkspaceStatusFragment,
                DisplayWorkspaceStatusPresenter,
                IDisplayWorkspaceStatusPresenterInput,
                IDisplayWorkspaceStatusPresenterOutput>((vc, p) => { p.SetAction(action); });
        }
        #endregion
        #region Navigation Extensions
        public void SessionClosed(DisconnectReason reason, string reasonDetails)
        {
            Diagnostics.Log.Debug("session close for "+reason.ToString());
            // The session-ended presenter gets both the disconnect reason and the free-text
            // details; the reason is also logged by name just before.
            _routerService.NavigateTo<
                SessionEndedFragment,
                SessionEndedPresenter,
                ISessionEndedPresenterInput,
                ISessionEndedPresenterOutput>((vc, p) => { p.SetDisconnectReason(reason);
                    p.SetReasonDetails(reasonDetails); });
        }
        #endregion

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
        }
    }
}
