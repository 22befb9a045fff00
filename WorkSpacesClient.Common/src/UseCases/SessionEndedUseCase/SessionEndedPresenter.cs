/*
 * Takes the reason a session ended through two setters, then builds one SessionEndedDto from that
 * reason and from the interactor's username, registration, remember-me and token state.
 * BeginUseCase and UpdateUI both run the same UpdateData step, so the page can be rebuilt after
 * the reason changes. The reason picks the title, the message and whether reconnect is hidden. The
 * navigation methods change no presenter state and hand straight off to the router.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    /// <summary>
    /// Drives the page shown after a session ends: tells why it ended, and offers reconnect only
    /// while the saved login may still be reused.
    /// </summary>
    public class SessionEndedPresenter : PresenterBase<ISessionEndedPresenterOutput>, ISessionEndedPresenterInput
    {
        private readonly ISessionEndedInteractor _sessionEndedInteractor;
        private readonly ISessionEndedRouter _sessionEndedRouter;
        /// <summary>
        /// Stays None until SetDisconnectReason is called, which gives the Disconnected title and
        /// no message.
        /// </summary>
        private DisconnectReason _disconnectReason = DisconnectReason.None;
        /// <summary>
        /// Only written to the log; it never reaches the page.
        /// </summary>
        private string _reasonDetails;

        public SessionEndedPresenter(ISessionEndedInteractor sessionEndedInteractor, ISessionEndedRouter sessionEndedRouter)
        {
            _sessionEndedInteractor = sessionEndedInteractor;
            _sessionEndedRouter = sessionEndedRouter;
        }

        /// <summary>
        /// Takes effect at the next BeginUseCase or UpdateUI; setting it does not refresh the page
        /// by itself.
        /// </summary>
        public void SetDisconnectReason(DisconnectReason reason)
        {
            _disconnectReason = reason;
        }

        public void SetReasonDetails(string reasonDetails)
        {
            _reasonDetails = reasonDetails;
        }

        public async Task BeginUseCase()
        {
            await UpdateData().ConfigureAwait(true);
        }

        /// <summary>
        /// async void, so a failure while refreshing is not seen by the caller.
        /// </summary>
        public async void UpdateUI()
        {
            await UpdateData().ConfigureAwait(true);
        }

        private async Task UpdateData()
        {
            Log.Info($"Session ended: {_disconnectReason} {_reasonDetails}");
            // The || short-circuits, so when remember-me is disabled the token expiry is not
            // queried. ConfigureAwait(true) brings the rest of the method, including Ui.SetData,
            // back to the captured context.
            var shouldHideReconnectButton = await _sessionEndedInteractor.GetIsRememberMeDisabled().ConfigureAwait(true)
                || _sessionEndedInteractor.GetIsAuthTokenExpired();
            // Terminate is the one reason that changes the title and always hides reconnect, even
            // when the saved login could be reused. Example: remember-me on, token valid and
            // reason Terminate give the terminated title with reconnect hidden, while
            // HeartbeatFailure with the same login keeps reconnect.
            var isTerminated = _disconnectReason == DisconnectReason.Terminate;

            // With a null Ui the interactor is still queried and the reason logged, but nothing is
            // shown.
            Ui?.SetData(new SessionEndedDto(
                isTerminated ? LocalizedStrings.TITLE_PRE_SESSION_TERMINATED_ERROR : LocalizedStrings.DISCONNECTED,
                _sessionEndedInteractor.GetCurrentUsername(),
                _sessionEndedInteractor.GetCurrentRegistrationInfo(),
                GetLocalizedMessage(_disconnectReason),
                shouldHideReconnectButton || isTerminated,
                false,
                true));
        }

        /// <summary>
        /// A disconnect the user asked for needs no explanation, so it gives null.
        /// </summary>
        private static string GetLocalizedMessage(DisconnectReason reason)
        {
            // Reasons with the same cause share one string: seven WSP reasons give the WSP generic
            // text, and two PCoIP admin reasons give the admin text.
            switch (reason)
            {
                case DisconnectReason.None:
                case DisconnectReason.UserInitiated:
                    return null;
                case DisconnectReason.Terminate:
                    return LocalizedStrings.TEXT_PRE_SESSION_TERMINATED_ERROR;
                case DisconnectReason.HeartbeatFailure:
                    return LocalizedStrings.DISCONNECT_HEARTBEAT_FAILURE;
                case DisconnectReason.ProtocolError:
                    return LocalizedStrings.PROTOCOL_ERROR_DISCONNECT_MSG;
                case DisconnectReason.WSPOSAuthFail:
                    return LocalizedStrings.WSP_DISCONNECT_OS_AUTH_FAIL;
                case DisconnectReason.WSPNetworkDisconnect:
                    return LocalizedStrings.WSP_DISCONNECT_NETWORK_ERR;
                case DisconnectReason.WSPServerClose:
                    return LocalizedStrings.WSP_DISCONNECT_SERVER_CLOSE;
                case DisconnectReason.WSPOSCryptoError:
                    return LocalizedStrings.WSP_DISCONNECT_OS_CRYPTO_ERR;
                case DisconnectReason.WSPOSSessionError:
                    return LocalizedStrings.WSP_DISCONNECT_OS_SESSION_ERR;
                case DisconnectReason.WSPOSProcessError:
                    return LocalizedStrings.WSP_DISCONNECT_OS_PROCESS_ERR;
                case DisconnectReason.WSPHostVersionMismatch:
                    return LocalizedStrings.WSP_DISCONNECT_VERSION_MISMATCH;
                case DisconnectReason.WSPScreenLock:
                    return LocalizedStrings.WSP_DISCONNECT_SCREEN_LOCK;
                case DisconnectReason.WSPIdleTimeout:
                    return LocalizedStrings.WSP_DISCONNECT_IDLE_TIMEOUT;
                case DisconnectReason.WSPSessionSteal:
                case DisconnectReason.WSPInvalidReconnect:
                case DisconnectReason.WSPDisconnectGeneric:
                case DisconnectReason.WSPNoActionGeneric:
                case DisconnectReason.WSPUnsupportedCredential:
                case DisconnectReason.WSPTopologyMismatch:
                case DisconnectReason.WSPNoDisplaysFound:
                    return LocalizedStrings.WSP_DISCONNECT_GENERIC;
                case DisconnectReason.PCoIPInternalFailure:
                    return LocalizedStrings.PCOIP_DISCONNECT_INTERNAL_ERROR;
                case DisconnectReason.PCoIPHostBrokerAdminManual:
                case DisconnectReason.PCoIPDeivceWebManualAdminDisconnect:
                    return LocalizedStrings.PCOIP_DISCONNECT_BY_ADMIN;
                case DisconnectReason.PCoIPHostBrokerExpiryTimeOut:
                    return LocalizedStrings.PCOIP_DISCONNECT_TIMEOUT;
                case DisconnectReason.PCoIPHostBrokerReconnect:
                    return LocalizedStrings.PCOIP_DISCONNECT_ANOTHER_LOGIN;
                case DisconnectReason.PCoIPHostIncompatibleDriverVersion:
                case DisconnectReason.PCoIPDeviceIncompatibleVideoDriverVersion:
                    return LocalizedStrings.PCOIP_DISCONNECT_INCOMPATIBLE_DRIVER;
                case DisconnectReason.PCoIPDeviceInternalPCoIPLost:
                    return LocalizedStrings.PCOIP_DISCONNECT_SESSION_UDP_LOST;
                case DisconnectReason.PCoIPDeviceSSGKeepAliveFailure:
                    return LocalizedStrings.PCOIP_DISCONNECT_SESSION_TCP_LOST;
                case DisconnectReason.PCoIPDeviceMediaOpenTimeOut:
                    return LocalizedStrings.PCOIP_DISCONNECT_SESSION_MEDIA_CHANNELS_TIMEOUT;
                case DisconnectReason.PCoIPDevicePCoIPOpenTimeOut:
                    return LocalizedStrings.PCOIP_DISCONNECT_PCOIP_OPEN_TIMEOUT;
                case DisconnectReason.PCoIPDeviceEncrytionMismatched:
                    return LocalizedStrings.PCOIP_DISCONNECT_ENCRYTION_NOT_FOUND;
                case DisconnectReason.PCoIPDeviceSSGCloseAESDisabled:
                    return LocalizedStrings.PCOIP_DISCONNECT_ENCRYTION_DISABLED;
                // Any reason not listed, including enum values added later, gets the client-wide
                // generic disconnect text rather than the WSP one.
                default:
                    return LocalizedStrings.DISCONNECT_GENERIC;
            }
        }

        public void NavigateToReconnectUseCase()
        {
            _sessionEndedRouter.NavigateToReconnect();
        }

        public void NavigateToBeginPreSessionUseCase()
        {
            _sessionEndedRouter.NavigateToLogin();
        }

        public void NavigateToRegistrationUseCase()
        {
            _sessionEndedRouter.NavigateToRegistration();
        }

        public void NavigateToPinPage()
        {
        }
    }
}
