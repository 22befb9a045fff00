/*
 * Runs the device authentication step of sign-in. Initialise stores the DeviceAuthenticationMethod
 * with its nonce and server root certificates, and optionally the startup configuration.
 * BeginUseCase checks the nonce and certificates, calls the device authentication interactor, and
 * sends every failure to the error page. On success it either finishes authentication or moves on
 * to the next methods the service asks for.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication
{
    public class DeviceAuthenticationPresenter : AuthenticatePresenterBase<DeviceAuthenticationMethod, IDeviceAuthenticationPresenterOutput>, IDeviceAuthenticationPresenterInput
    {
        private readonly IAuthenticateManager _manager;

        private readonly IDeviceAuthenticationInteractor _deviceAuthInteractor;

        private DeviceAuthenticationMethod _method;
        /// <summary>
        /// Set only by the two-argument Initialise. It stays null if only the one-argument overload
        /// was called, and is later passed to ProceedTo as is.
        /// </summary>
        private StartUpConfigDto _startUpConfigDto;

        public DeviceAuthenticationPresenter(IDeviceAuthenticationInteractor deviceAuthInteractor, IAuthenticateManager authManager)
        {
            _deviceAuthInteractor = deviceAuthInteractor;
            _manager = authManager;
        }

        public void Initialise(DeviceAuthenticationMethod method, StartUpConfigDto startUpConfigDto)
        {
            Initialise(method);
            _startUpConfigDto = startUpConfigDto;
        }

        public override void Initialise(DeviceAuthenticationMethod method)
        {
            _method = method;
        }

        private void ConfigureUi()
        {
            // The null-conditional skips the title when no UI is attached.
            Ui?.SetTitle(LocalizedStrings.STATUS_TITLE_AUTHENTICATING);
        }

        private void NavigateToErrorUseCase(ErrorContextDto dto)
        {
            // Certificates tends to cause trouble, as that is the first part of the authentication
            // process, so ensure we always go to the error as we cannot be sure we can go 
            // back to some other option.
            dto.ShouldShowBackToLogin = false;
            // The manager receives the context after the back-to-login option has been turned off.
            _manager.NavigateToErrorPage(dto);
        }

        public async Task BeginUseCase()
        {
            ConfigureUi();
            // A missing nonce or an empty certificate list goes straight to the error page, and
            // the interactor is not called. This also means the interactor never gets an empty
            // root list from here.
            if (string.IsNullOrEmpty(_method.Nonce) || _method.Certificates.IsNullOrEmpty())
            {
                Log.Error("Nonce or certificate list is empty");
                ErrorContextDto dto = new WorkspacesClientException(ErrorCode.AuthNoDeviceCertificateFound).GetErrorContext(
                        ConnectionStep.DeviceAuth);
                NavigateToErrorUseCase(dto);
                return;
            }

            AuthenticateResultDto result = null;
            try
            {
                result = await _deviceAuthInteractor.Authenticate(_method.Nonce, _method.Certificates);
            }
            catch (WorkspacesClientException e)
            {
                // GetErrorContext carries the exception's own error code, so chain, signing or
                // network failures each show their specific error.
                ErrorContextDto dto = e.GetErrorContext(ConnectionStep.DeviceAuth);
                NavigateToErrorUseCase(dto);
                return;
            }
            catch (Exception e)
            {
                // Any other exception is reported as AuthUnknown, so the error page always gets a
                // WorkspacesClientException context.
                Log.Error("Device authentication failed: " + e.Message);
                NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.AuthUnknown).GetErrorContext(ConnectionStep.DeviceAuth));
                return;
            }

            if (result == null)
            {
                Log.Error("Authenticate call returned null");
                ErrorContextDto dto = new WorkspacesClientException(ErrorCode.AuthUnknown)
                    .GetErrorContext(ConnectionStep.DeviceAuth);
                NavigateToErrorUseCase(dto);
                return;
            }

            // Non-null SuccessDetails means sign-in is done. Otherwise the service has named
            // further authentication methods, and the manager moves on to them with the stored
            // startup configuration.
            if (result.SuccessDetails != null)
            {
                _manager.Complete();
            }
            else
            {
                _manager.ProceedTo(result.NextAuthenticationMethods, _startUpConfigDto);
            }
        }
    }
}
