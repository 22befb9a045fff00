/*
 * Asks the broker to allocate a resource for a session and keeps asking while the broker's
 * response says to retry, for up to a 15-minute window measured by a stopwatch. On each retry it
 * switches metric reporting from the connect operation to the start-connect operation and counts
 * the attempt. It also updates login time tracking, raises WorkspaceStatusUpdate with the current
 * resource's state and waits the delay the broker returned. If the broker still asks to retry once
 * the window has passed, the call fails with AllocateResourceTimeOut. The finally block emits one
 * metric with the exception, retry count and cancellation flag, then disposes both metric objects,
 * except on AllocateResourceFallbackLoginRequired, where neither is emitted nor disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors {
    public class AllocateResourceInteractor : IAllocateResourceInteractor {
        private readonly IAllocateResourceGateway _allocateResourceGateway;
        private readonly ITimeZoneService _timeZoneService;
        private readonly IResourceManager _resourceManager;
        private readonly ISessionManager _sessionManager;

        /// <summary>
        /// Network error codes handed to Metric.Create for both the connect and start-connect
        /// metric operations.
        /// </summary>
        private static readonly ErrorCode[] KNOWN_ERRORS = {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError
        };

        /// <summary>
        /// Raised only during retry rounds, and only when the resource manager holds a current
        /// resource.
        /// </summary>
        public event EventHandler<WorkspaceStateInfo> WorkspaceStatusUpdate;

        public AllocateResourceInteractor(IAllocateResourceGateway allocateResourceGateway, ITimeZoneService timeZoneService,
            IResourceManager resourceManager, ISessionManager sessionManager) {
            _allocateResourceGateway = allocateResourceGateway;
            _timeZoneService = timeZoneService;
            _resourceManager = resourceManager;
            _sessionManager = sessionManager;
        }

        /// <summary>
        /// The null-conditional call means nothing happens when no handler is subscribed.
        /// </summary>
        protected virtual void NotifyWorkspaceState(WorkspaceStateInfo e) {
            WorkspaceStatusUpdate?.Invoke(this, e);
        }

        public async Task<BrokerAllocateResourceDto> AllocateResource(Session session, string resourceId, Protocols protocol, string resourceType,
            CancellationToken cancellationToken = default(CancellationToken)) {
            Log.Info("Allocating resource with resourceId/workspaceId: " + resourceId + ".");

            // Computed once and sent unchanged with every attempt.
            var timezone = _timeZoneService.GetWindowsEquivalentTimeZoneId();
            // The window is checked only after an attempt and its delay, so it is not a hard cap.
            // For example, a retry at 14 minutes with TimeSeconds 120 waits until about 16
            // minutes, then the loop exits and the timeout is thrown.
            TimeSpan maxTimespan = new TimeSpan(0, 0, 15, 0);
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            IMetricOperation connectMetric = Metric.Create(Services.Metrics.Operation.Connect, KNOWN_ERRORS);
            IMetricOperation startConnectMetric = Metric.Create(Services.Metrics.Operation.StartConnect, KNOWN_ERRORS);
            Exception metricException = null;
            // Whichever metric this points to when the method ends is the one emitted; the other
            // is only disposed.
            IMetricOperation operation = connectMetric;
            int retries = 0;
            bool cancelled = false;

            try {
                BrokerAllocateResourceDto result;

                do {
                    // Checked before every attempt, including the first. Task.Delay below is given
                    // no token, so cancellation during a wait is seen only here or inside the
                    // gateway call.
                    cancellationToken.ThrowIfCancellationRequested();

                    // A fresh list of the broker endpoints, in the order GetOrderedEndpoints
                    // gives, is built for every attempt.
                    result = await _allocateResourceGateway.AllocateResource(resourceId, protocol, resourceType, timezone, session.SessionId, session.SuccessfulAuthentication.AuthToken,
                        session.SuccessfulAuthentication.ExpiresAtString, new List<(string, GenericEndpointType)>(session.RegistrationCode.Region.WsBrokerEndpoint.GetOrderedEndpoints()), session.SessionContext, cancellationToken);

                    if (result.ResponseDto.Retry) {
                        operation = startConnectMetric;
                        retries++;
                        // The login type comes from the session manager's current session, not
                        // from the session argument, and is null when there is none.
                        LoginTimeTracker.SetMetricName(_sessionManager.CurrentSession?.SessionLoginType(), true);

                        StreamableResource lastKnownResource = _resourceManager.CurrentResource;

                        if (lastKnownResource != null) {
                            NotifyWorkspaceState(
                                WorkspaceStateInfo.GetWorkspaceStateInfo(
                                    lastKnownResource.WorkspaceState,
                                    lastKnownResource.PendingActions.FirstOrDefault().GetValueFromDescriptionWithDefault<WSPendingAction>(),
                                    lastKnownResource.ResourceType));
                        }

                        // TimeSeconds is converted to milliseconds, so 5 waits 5000 ms.
                        await Task.Delay(result.ResponseDto.TimeSeconds * 1000);
                    }
                } while (result.ResponseDto.Retry && maxTimespan > stopwatch.Elapsed);

                stopwatch.Stop();

                // Retry can still be true here only when the loop ended because the time window
                // ran out.
                if (result.ResponseDto.Retry) {
                    throw new WorkspacesClientException(ErrorCode.AllocateResourceTimeOut);
                }

                return result;
            }
            catch (OperationCanceledException) {
                Log.Error("PerformResourceActionConnect was cancelled.");
                // Leaves metricException null, so the emitted metric records a cancel count of 1
                // and no exception.
                cancelled = true;
                throw;
            }
            catch (WorkspacesClientException e) {
                metricException = e;
                Log.Error("Error while calling PerformResourceActionConnect: " + e.ErrorMessage, e);
                throw;
            }
            catch (Exception e) {
                metricException = e;
                Log.Error("Unknown error wile calling PerformResourceActionConnect : " + e.Message);
                throw;
            }
            finally {
                if ((metricException as WorkspacesClientException)?.ErrorCode != ErrorCode.AllocateResourceFallbackLoginRequired) {
                    EmitConnectMetric(metricException, operation, retries, cancelled);
                    DisposeMetrics(connectMetric, startConnectMetric);
                }
            }
        }

        /// <summary>
        /// StartAttempts is emitted only on success after at least one retry. For example, two
        /// retries then success emit StartAttempts 2 and Cancel 0 under StartConnect. The Cancel
        /// value is emitted on every call, as 1 or 0.
        /// </summary>
        private static void EmitConnectMetric(Exception e, IMetricOperation metric, int retries, bool cancelled = false) {
            if (retries > 0 && e == null && !cancelled) {
                Services.Metrics.Metric.Emit(metric.Operation, MetricName.StartAttempts, retries);
            }
            Services.Metrics.Metric.Emit(metric.Operation, MetricName.Cancel, cancelled ? 1 : 0);
            metric.MetricException = e;
            metric.Emit();
        }

        /// <summary>
        /// Each metric operation is disposed in argument order.
        /// </summary>
        private static void DisposeMetrics(params IMetricOperation[] metrics) {
            foreach (var metric in metrics) {
                metric.Dispose();
            }
        }
    }
}
