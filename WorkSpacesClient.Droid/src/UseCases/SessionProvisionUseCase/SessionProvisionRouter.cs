/*
 * Carries the session provisioning flow to its next screen. Pre-session, registration, error and
 * session-ended screens are opened through RouterService. The error context and the disconnect
 * reason are handed to the new presenter in a setup callback. Streaming does not go through
 * RouterService: a prepared resource is passed to DroidSessionFactory, which builds a PCoIP
 * session from it.
 */
using System;

using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Droid.InSession;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Droid.UseCases.ErrorUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Droid.UseCases.SessionProvisionUseCase
{
    public class SessionProvisionRouter : ISessionProvisionRouter
    {
        private readonly RouterService _routerService;
        private readonly DroidSessionFactory _sessionFactory;

        public SessionProvisionRouter(RouterService routerService, DroidSessionFactory sessionFactory)
        {
            _routerService = routerService;
            _sessionFactory = sessionFactory;
        }

        public void NavigateToReconnectUseCase()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens the pre-session screen without a startup config, unlike StartupRouter, which can
        /// pass one.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase()
        {
            _routerService.NavigateTo<BeginPreSessionFragment, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToRegisterUseCase()
        {
            _routerService.NavigateTo<RegistrationFragment, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToStreamingUseCase(PreparedResource resource)
        {
            // A null resource leaves the flow where it is: nothing is logged and no session is
            // built.
            if (resource == null)
            {
                return;
            }

            Log.Debug("navigating to streaming");
            _sessionFactory.ConstructPcoipSession(resource);
        }

        /// <summary>
        /// The given context reaches the error presenter through the setup callback; the created
        /// fragment is not used.
        /// </summary>
        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            _routerService
                .NavigateTo<ErrorFragment, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>((vc, p) =>
                {
                    p.SetErrorContext(context);
                });
        }

        public void NavigateToSessionEndedUseCase()
        {
            _routerService
                .NavigateTo<SessionEndedFragment, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>((vc, p) =>
                {
                    // The reason is always UserInitiated here, whatever ended the session, since
                    // this method takes no argument to choose another.
                    p.SetDisconnectReason(Common.Protocol.DisconnectReason.UserInitiated);
                });
        }
    }
}
