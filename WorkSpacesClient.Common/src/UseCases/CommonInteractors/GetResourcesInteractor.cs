/*
 * Fetches the session's resource list from the broker through the gateway inside a GetResources
 * metric that is embarked before the call and disposed in finally. Failures other than
 * cancellation are attached to the metric, logged and rethrown. Cancellation is logged and
 * rethrown without being recorded on the metric.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors {
    public class GetResourcesInteractor : IGetResourcesInteractor {

        private readonly IGetResourcesGateway _getResourcesGateway;

        /// <summary>
        /// Besides the network errors, an empty resource result is also listed as a known error for
        /// the metric.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors = {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError,
            ErrorCode.GetResourceNoResourceFound
        };

        public GetResourcesInteractor(IGetResourcesGateway getResourcesGateway) {
            _getResourcesGateway = getResourcesGateway;
        }

        public async Task<BrokerGetResourceListDto> GetResources(Session session, CancellationToken cancellationToken = default(CancellationToken)) {
            var metric = Metric.Embark(Services.Metrics.Operation.GetResources, KnownErrors);
            try {
                // Checked once, before the gateway call; later cancellation is left to the gateway
                // through the token.
                cancellationToken.ThrowIfCancellationRequested();

                // ConfigureAwait(false) lets the continuation run without returning to the
                // captured synchronization context.
                return await _getResourcesGateway.GetResources(
                        session?.SessionId,
                        session?.SuccessfulAuthentication.AuthToken,
                        session?.SuccessfulAuthentication.ExpiresAtString,
                        session?.SuccessfulAuthentication.Username,
                        new List<(string, GenericEndpointType)>(session?.RegistrationCode.Region.WsBrokerEndpoint
                            .GetOrderedEndpoints()),
                        session?.SessionContext,
                        cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException) {
                Log.Error("GetResources was cancelled.");
                throw;
            }
            catch (Exception e) {
                metric.MetricException = e;
                var exception = e as WorkspacesClientException;
                // A WorkspacesClientException is logged with its ErrorMessage; any other exception
                // is logged with its Message.
                Log.Error(exception != null ? "Error while calling GetResources: " + exception.ErrorMessage : "Unknown error while GetResources: " + e.Message);
                throw;
            }
            finally {
                // Runs on success, failure and cancellation alike, so the metric is always closed.
                metric?.Dispose();
            }
        }
    }
}
