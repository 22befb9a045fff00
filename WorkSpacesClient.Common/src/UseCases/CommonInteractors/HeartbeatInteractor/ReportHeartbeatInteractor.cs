/*
 * Sends one heartbeat report for a session inside a metric scope. It checks its inputs and copies
 * the endpoint's ordered address list, then passes both with the heartbeat session id to the
 * gateway. Any failure is recorded on the metric, logged, and rethrown.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using System;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.HeartbeatInteractor
{

    public class ReportHeartbeatInteractor: IReportHeartbeatInteractor {

	    private readonly IReportHeartbeatGateway _reportHeartbeatGateway;

        public ReportHeartbeatInteractor(IReportHeartbeatGateway reportHeartbeatGateway) {

            // Unlike GetHeartbeatInfoInteractor, the constructor rejects a null gateway right
            // away.
            ThrowIf.Argument.IsNull(reportHeartbeatGateway, "reportHeartbeatGateway cannot be null", "Default");
		    _reportHeartbeatGateway = reportHeartbeatGateway;
        }

        private static readonly ErrorCode[] KnownErrors =
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError
        };

        public ReportHeartbeatResultDto ReportHeartbeat(SessionContext sessionContext, IpFallbackEndpoint reportHeartbeatEndpoint, string heartbeatSessionId)
        {
            ThrowIf.Argument.IsNull(sessionContext, "sessionContext cannot be null", "Default");
            ThrowIf.Argument.IsNull(reportHeartbeatEndpoint, "reportHeartbeatEndpoint cannot be null", "Default");
            // IsFalse is given the negated condition, so this throws when heartbeatSessionId is
            // null, empty, or whitespace.
            ThrowIf.Argument.IsFalse(!string.IsNullOrWhiteSpace(heartbeatSessionId), "heartbeatSessionId cannot be blank");

            // The metric scope opens only after all three checks pass.
            using(var metric = Metric.Embark(Operation.ReportHeartbeat, KnownErrors)) {
            
                try {
                
                    // The endpoints are copied in the order returned by GetOrderedEndpoints.
                    return _reportHeartbeatGateway.ReportHeartbeat(sessionContext: sessionContext, new List<(string, GenericEndpointType)>(reportHeartbeatEndpoint.GetOrderedEndpoints()), heartbeatSessionId);
                
                }
                catch (Exception ex) {

                    metric.MetricException = ex;

                    // Every exception type is logged the same way, using its Message.
                    Log.Error($"Error while calling ReportHeartbeat: {ex.Message}");
                
                    throw;
                }

            }
	    }
    }
}
