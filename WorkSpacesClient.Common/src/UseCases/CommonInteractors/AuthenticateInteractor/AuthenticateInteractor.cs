/*
 * Runs one authentication attempt against the broker and, on success, records the result on the
 * session and in the app state. Authenticate passes the given details, the session's id and
 * context, and the region's ordered broker endpoints to the gateway. It then builds a
 * SuccessfulAuthentication from the returned token data and the credentials cached on the session.
 * A metric scope wraps the whole call; failures are attached to it, logged and rethrown. A result
 * without success details, such as one listing further methods, is returned unchanged and leaves
 * session and state untouched.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor
{
    public class AuthenticateInteractor
    {
        /// <summary>
        /// Error codes handed to Metric.Embark together with the operation; how they are treated is
        /// decided inside Metric.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors =
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError,
            ErrorCode.AuthUnauthorizedRequest,
            ErrorCode.AuthAccessDenied,
            ErrorCode.AuthDeviceAuthFailure,
            ErrorCode.AuthUserAuthFailure
        };

        private readonly IAuthenticateGateway _authenticateGateway;
        private readonly IStateManager _stateManager;

        public AuthenticateInteractor(IAuthenticateGateway authenticateGateway, IStateManager stateManager)
        {
            _authenticateGateway = authenticateGateway;
            _stateManager = stateManager;
        }

        public async Task<AuthenticateResultDto> Authenticate(
            BaseAuthenticationDetails authenticationDetails,
            Session session,
            uint apiTimeoutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds)
        {
            // Disposed when the method leaves, on both the return path and the rethrow path, so
            // the metric scope closes either way.
            using var metric = Metric.Embark(Operation.Authenticate, KnownErrors);

            try
            {
                var authenticatedResult = await _authenticateGateway.Authenticate(
                        authenticationDetails,
                        session.SessionId,
                        new List<(string, GenericEndpointType)>(session.RegistrationCode.Region.WsBrokerEndpoint.GetOrderedEndpoints()), 
                        session.SessionContext,
                        apiTimeoutInMilliSeconds);

                // Success is judged only by SuccessDetails being non-null;
                // NextAuthenticationMethods is not inspected here.
                if (authenticatedResult.SuccessDetails != null)
                {
                    var successfulAuthentication = new SuccessfulAuthentication(
                    authenticatedResult.SuccessDetails.Value,
                    authenticatedResult.SuccessDetails.ExpirationTimestamp.ToString(),
                    session.CachedUsername,
                    session.CachedPassword,
                    authenticatedResult.SuccessDetails.DirectoryId,
                    authenticatedResult.SuccessDetails.DomainName,
                    session.CachedSmartCardCertificate,
                    authenticatedResult.FallbackAuthMethod,
                    authenticatedResult.SuccessDetails.AuthBlob);

                    // The session is updated before the state changes to Authenticated, so it
                    // already holds the new token data when that state is set.
                    session.Authenticated(successfulAuthentication, authenticatedResult.SuccessDetails.SessionContext);
                    _stateManager.UpdateState(WorkspaceAppState.Authenticated, true);
                }

                return authenticatedResult;
            }
            catch (Exception ex)
            {
                // Stored on the metric before it is disposed, so the failure is available to the
                // metric.
                metric.MetricException = ex;

                // A WorkspacesClientException supplies its own ErrorMessage, so it gets a separate
                // log line from other exceptions.
                if (ex is WorkspacesClientException wcEx)
                {
                    Log.Error($"Error while calling {nameof(Authenticate)}: {wcEx.ErrorMessage}");
                }
                else
                {
                    Log.Error($"Unknown error while {nameof(Authenticate)}: {ex.Message}");
                }
                
                // A bare throw keeps the original stack trace, so the caller handles the same
                // exception the gateway raised.
                throw;
            }
        }
    }
}
