/*
 * Fetches heartbeat configuration for a session inside a metric scope. It checks both arguments,
 * copies the endpoint's ordered address list into a new list, and calls the gateway synchronously.
 * Any failure is set on the metric, logged, and rethrown, so the gateway's result or exception
 * reaches the caller unchanged.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat;
using System;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{
    public class GetHeartbeatInfoInteractor : IGetHeartbeatInfoInteractor
    {
        private readonly IGetHeartbeatInfoGateway _getHeartbeatInfoGateway;

        public GetHeartbeatInfoInteractor(IGetHeartbeatInfoGateway getHeartbeatInfoGateway)
        {
            _getHeartbeatInfoGateway = getHeartbeatInfoGateway;
        }

        /// <summary>
        /// Passed to Metric.Embark. Unlike GetAuthInfo, the timeout and unknown network codes are
        /// not listed here.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors =
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError
        };


        public GetHeartbeatInfoResultDto GetHeartbeatInfo(SessionContext sessionContext, IpFallbackEndpoint wsBrokerEndpointUrl)
        {
            // The argument checks run before the metric scope opens, so a null argument throws
            // without being recorded on this operation's metric.
            ThrowIf.Argument.IsNull(sessionContext, "SessionContext cannot be null", "Default");
            ThrowIf.Argument.IsNull(wsBrokerEndpointUrl, "wsBrokerEndpointUrl cannot be null", "Default");

            using (var metric = Metric.Embark(Operation.GetHeartbeatInfo, KnownErrors))
            {
                try
                {
                    // The endpoints are copied into a new list in the order GetOrderedEndpoints
                    // returns them.
                    return _getHeartbeatInfoGateway.GetHeartbeatInfo(sessionContext: sessionContext, new List<(string, GenericEndpointType)>(wsBrokerEndpointUrl.GetOrderedEndpoints()));
                }
                catch (Exception ex)
                {
                    metric.MetricException = ex;

                    // WorkspacesClientException logs its ErrorMessage. Any other exception logs
                    // its Message as an unknown error.
                    Log.Error(ex is WorkspacesClientException wce
                        ? $"Error while calling GetHeartbeatInfo: {wce.ErrorMessage}"
                        : $"Unknown error while GetHeartbeatInfo: {ex.Message}");
                    throw;
                }
            }
        }
    }
}
