/*
 * Maps each use-case navigation request to a Gtk view and presenter pair and passes it to the
 * navigation service. Many requests also pass a callback that receives the view and the presenter
 * and hands the request's data to the presenter. Overloads of one use case share their view and
 * presenter types and differ only in what they hand over. The WarpDrive route is the only one that
 * picks its view by operating system.
 */
using System;
using System.Runtime.InteropServices;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Common.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Gtk.UseCases.Authenticate.DeviceAuthentication;
using WorkSpacesClient.Gtk.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.Gtk.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Gtk.UseCases.BeginPreSessionUseCase;
using WorkSpacesClient.Gtk.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Gtk.UseCases.ErrorUseCase;
using WorkSpacesClient.Gtk.UseCases.PcoipSessionProvisionUseCase;
using WorkSpacesClient.Gtk.UseCases.PrepareWorkspaceUseCase;
using WorkSpacesClient.Gtk.UseCases.RegistrationUseCase;
using WorkSpacesClient.Gtk.UseCases.SessionEndedUseCase;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    public class GtkRouter : IGtkRouter
    {
        /// <summary>
        /// This service is the router's only state, and each method makes exactly one navigation
        /// call through it.
        /// </summary>
        private readonly IGtkNavigationService _navigationService;

        public GtkRouter(IGtkNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void NavigateToRegisterUseCase()
        {
            // With no callback, the registration presenter gets no startup configuration, unlike
            // the overload that takes a dto.
            _navigationService.NavigateTo<RegistrationView, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>();
        }

        public void NavigateToErrorUseCase(ErrorContextDto context)
        {
            // The callback passes the error context on to the error presenter through
            // SetErrorContext.
            _navigationService.NavigateTo<ErrorView, ErrorPresenter, IErrorPresenterInput, IErrorPresenterOutput>(
                (vm, p) => { p.SetErrorContext(context); });
        }

        public void NavigateToAuthenticationCompleteUseCase()
        {
            // Authentication completion leads to the same prepare-workspace view and presenter as
            // NavigateToPrepareWorkspaceUseCase.
            _navigationService.NavigateTo<PrepareWorkspaceView, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _navigationService.NavigateTo<BeginPreSessionView, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>();
        }

        public void NavigateToReauthenticate()
        {
            // A new reauthentication method is created on each call and captured by the callback,
            // so separate navigations never share one.
            var method = new ReauthenticateAuthenticationMethod();
            _navigationService.NavigateTo<ReauthenticateView, ReauthenticatePresenter, IReauthenticatePresenterInput, IReauthenticatePresenterOutput>(
                (vm, p) =>
                {
                    p.Initialise(method);
                });
        }

        public void NavigateToWarpDrive(WarpDriveAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            // Linux gets the web-view variant and every other platform gets the plain view. Both
            // use the same presenter type and receive the same method and startup configuration.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                _navigationService.NavigateTo<WarpDriveAuthenticationWebView, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>(
                (vm, p) =>
                {
                    p.Initialise(method, startUpConfigDto);
                });
            }
            else
            {
                _navigationService.NavigateTo<WarpDriveAuthenticationView, WarpDriveAuthenticationPresenter, IWarpDriveAuthenticationPresenterInput, IWarpDriveAuthenticationPresenterOutput>(
                (vm, p) =>
                {
                    p.Initialise(method, startUpConfigDto);
                });
            }
        }

        public void NavigateToReconnect(ReconnectAuthenticationMethod method)
        {
            _navigationService.NavigateTo<ReconnectView, ReconnectPresenter, IReconnectPresenterInput, IReconnectPresenterOutput>(
                (vm, p) =>
                {
                    p.Initialise(method);
                });
        }

        public void NavigateToDeviceAuth(DeviceAuthenticationMethod method)
        {
            _navigationService.NavigateTo<DeviceAuthenticationView, DeviceAuthenticationPresenter, IDeviceAuthenticationPresenterInput, IDeviceAuthenticationPresenterOutput>(
                (vm, p) => 
                {
                    p.Initialise(method);
                });
        }

        public void NavigateToPcoipSessionProvisionUseCase(PcoipAllocatedResource pcoipAllocatedResource)
        {
            // The Pcoip view is paired with the general session provision presenter, which
            // receives the allocated resource.
            _navigationService.NavigateTo<PcoipSessionProvisionView, SessionProvisionPresenter, ISessionProvisionPresenterInput, ISessionProvisionPresenterOutput>(
                (vm, p) =>
                {
                    p.Initialise(pcoipAllocatedResource);
                });
        }

        public void NavigateToSessionEndedUseCase()
        {
            _navigationService.NavigateTo<SessionEndedView, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>();
        }

        /// <summary>
        /// The callback sets the reason first and then the details. The parameterless overload
        /// above sets neither.
        /// </summary>
        public void NavigateToSessionEndedUseCase(DisconnectReason reason, string reasonDetails)
        {
            _navigationService.NavigateTo<SessionEndedView, SessionEndedPresenter, ISessionEndedPresenterInput, ISessionEndedPresenterOutput>(
                (vc, p) =>
                {
                    p.SetDisconnectReason(reason);
                    p.SetReasonDetails(reasonDetails);
                });
        }

        public void NavigateToBeginPreSessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto)
        {
            _navigationService.NavigateTo<BeginPreSessionView, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = startUpConfigDto; });
        }

        public void NavigateToRegisterUseCase(StartUpConfigDto dto)
        {
            _navigationService.NavigateTo<RegistrationView, RegistrationPresenter, IRegistrationPresenterInput, IRegistrationPresenterOutput>(
                (vc, p) => { p.StartUpConfigDto = dto; });
        }

        public void NavigateToBeginPreSessionUseCase(StartUpConfigDto dto)
        {
            _navigationService.NavigateTo<BeginPreSessionView, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                (vm, p) => { p.StartUpConfigDto = dto; });
        }

        /// <summary>
        /// WarpDrive credentials reach the presenter through SetWarpDriveAuthInfo rather than
        /// through a startup configuration.
        /// </summary>
        public void NavigateToBeginPreSessionUseCase(WarpdriveSuccessAuthCredentials wsc)
        {
            _navigationService.NavigateTo<BeginPreSessionView, BeginPreSessionPresenter, IBeginPreSessionPresenterInput, IBeginPreSessionPresenterOutput>(
                 (vm, p) => { p.SetWarpDriveAuthInfo(wsc); });
        }

        /// <summary>
        /// The requested self-service action is handed to the status presenter through SetAction.
        /// </summary>
        public void NavigateToDisplayWorkspaceStatusUseCase(Constants.SelfService.Action action)
        {
            _navigationService.NavigateTo<DisplayWorkspaceStatusView, DisplayWorkspaceStatusPresenter, IDisplayWorkspaceStatusPresenterInput, IDisplayWorkspaceStatusPresenterOutput>(
                (vc, p) => { p.SetAction(action); });
        }

        public void NavigateToPrepareWorkspaceUseCase()
        {
            _navigationService.NavigateTo<PrepareWorkspaceView, PrepareWorkspacePresenter, IPrepareWorkspacePresenterInput, IPrepareWorkspacePresenterOutput>();
        }

        /// <summary>
        /// Unlike the overload that takes a method, this one gives the reconnect presenter no
        /// authentication method.
        /// </summary>
        public void NavigateToReconnect()
        {
            _navigationService.NavigateTo<ReconnectView, ReconnectPresenter, IReconnectPresenterInput, IReconnectPresenterOutput>();
        }
    }
}
