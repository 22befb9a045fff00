/*
 * Runs the individual connectivity checks behind the health check and maps each outcome to a
 * HealthCheckResultType. The network check inspects local interfaces, and the internet check makes
 * one HTTP request to the region's indicator endpoint. The broker, TCP and UDP checks go through
 * the endpoint fallback helper with the region's ordered endpoint list, passing a lambda to run
 * per endpoint and a failure callback. Inside those lambdas a bad outcome is thrown as a
 * WorkspacesClientException. Outcomes are written to local variables captured by the lambdas,
 * which the method reads after the helper returns. Several failure paths also emit a
 * check-specific health check metric.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.NetworkClientWorkers;
using static WorkSpacesClient.Common.Helpers.EndpointFallbackHelper;

namespace WorkSpacesClient.Common.UseCases.HealthCheckUseCase
{
    /// <summary>
    /// This class handles tasks regarding running the various health checks
    /// </summary>
    public class HealthCheckWorker : IHealthCheckWorker
    {
        private readonly IHttpClientWorker _httpClientWorker;
        private readonly IUdpClientWorker _udpClientWorker;
        private readonly ITcpClientWorker _tcpClientWorker;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public HealthCheckWorker(IHttpClientWorker httpClientWorker, IUdpClientWorker udpClientWorker, ITcpClientWorker tcpClientWorker, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _httpClientWorker = httpClientWorker;
            _udpClientWorker = udpClientWorker;
            _tcpClientWorker = tcpClientWorker;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// Determines if our client can communicate with the internet
        /// </summary>
        public async Task<HealthCheckResultType> CanInternetConnectAsync(Region region)
        {
            string httpResult;
            try
            {
                // The indicator URL is parsed inside the try, so a null or malformed endpoint
                // lands in the catch below and yields Failure rather than escaping.
                httpResult = await _httpClientWorker.SendAsync(new Uri(region.InternetIndicatorEndpoint), 50000000L).ConfigureAwait(false);
            }
            // Something is very likely wrong
            catch (Exception exception)
            {
                Log.Debug("Error getting internet health check.  Result was: {message}", exception.Message);
                Metric.Emit(Operation.HealthCheck, MetricName.HcInternetError);
                return HealthCheckResultType.Failure;
            }

            // Something is very likely wrong
            if (httpResult == null)
            {
                Log.Debug("Error getting internet health check.  Result was null.");
                Metric.Emit(Operation.HealthCheck, MetricName.HcInternetError);
                return HealthCheckResultType.Failure;
            }

            // If we get a result and the result contains healthy, then our health indicator endpoint is still there and we presume success
            return httpResult.Contains("healthy")
                ? HealthCheckResultType.Success
                : HealthCheckResultType.Failure;
        }

        /// <summary>
        /// Determines if our client can communicate with the network interfaces
        /// </summary>
        public HealthCheckResultType CanNetworkConnect()
        {
            // Basic network health check
            try
            {
                // Success comes as soon as any interface of any type reports Up; it shows that
                // some adapter is active, not that a remote host is reachable.
                foreach (var i in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (i.OperationalStatus.Equals(OperationalStatus.Up))
                    {
                        return HealthCheckResultType.Success;
                    }
                }
            }
            catch (NetworkInformationException exception)
            {
                // A lookup error is logged and then falls through to the same failure path and
                // metric as finding no interface that is Up.
                Log.Debug($"Check network connection fails: {exception}");
            }

            Metric.Emit(Operation.HealthCheck, MetricName.HcNetworkError);
            return HealthCheckResultType.Failure;
        }

        /// <summary>
        /// Determines if our client can communicate with WSP or DPL
        /// </summary>
        public async Task<HealthCheckResultType> CanWorkSpacesConnectAsync(Region region)
        {
            string stringResult = null;
            // The result starts as Failure and only the lambda's success path sets it to Success.
            HealthCheckResultType result = HealthCheckResultType.Failure;
            // "ping" is appended to the endpoint string as is, with no separator added, so an
            // endpoint ending in a slash gives a path ending in "/ping".
            await _endpointFallbackHelper.OperateWithFallback(Operation.HealthCheck, EndpointService.BROKER, new List<(string, GenericEndpointType)>(region.WsBrokerEndpoint.GetOrderedEndpoints()), async (endpoint, _) =>
            {
                // Health check endpoint
                var httpWorkSpacesCheckResult = await _httpClientWorker.SendAsync(new Uri(endpoint + "ping"),
                        50000000L)
                    .ConfigureAwait(false);

                stringResult = httpWorkSpacesCheckResult;

                if (stringResult == null)
                {
                    // A null or unhealthy body is raised as an exception rather than returned, and
                    // it carries the body text as its message, which the failure callback logs as
                    // e.Message.
                    throw new WorkspacesClientException(ErrorCode.CustomCode, "null");
                }

                // If we get a result and the result contains healthy, this means DPL and/or WSP are up
                if (!stringResult.Contains("healthy"))
                {
                    throw new WorkspacesClientException(ErrorCode.CustomCode, stringResult);
                }

                result = HealthCheckResultType.Success;
            }, false, true, (endpoint, e) =>
            {
                Metric.Emit(Operation.HealthCheck, MetricName.HcBrokerError);
                Log.Debug(
                    "Error getting workspaces health check to {uri}. Result was: {httpWorkSpacesCheckResult}",
                    endpoint + "ping", e.Message);
                // The failure callback also resets the shared result to Failure after emitting the
                // broker metric.
                result = HealthCheckResultType.Failure;
            }).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Determines if our client can communicate to DPL over TCP
        /// </summary>
        public async Task<HealthCheckResultType> CanTcpConnectAsync(Region region)
        {
            // Two passes over the same DrpEndpoint list, one per port; each flag holds the outcome
            // of the last connect attempt made for its port.
            bool canTcpConnect = false;
            bool canTcpConnectWSP = false;
            await _endpointFallbackHelper.OperateWithFallback(Operation.HealthCheck, EndpointService.HEALTH_CHECK, new List<(string, GenericEndpointType)>(region.DrpEndpoint.GetOrderedEndpoints()), async (endpoint, _) =>
            {
                // Check TCP connection on PCoIP port
                canTcpConnect = await _tcpClientWorker.CanConnectTcpAsync(endpoint, Constants.HealthCheck.PCoIPTcpPort, Constants.HealthCheck.SendReceiveTimeoutMillis)
                    .ConfigureAwait(false);

                if (!canTcpConnect)
                {
                    // A refused port is turned into an exception; the failure callbacks for both
                    // passes are empty, so the outcome is read only from the two flags afterwards.
                    throw new WorkspacesClientException(ErrorCode.CustomCode, "Fallback TCP");
                }
            }, false, true, (endpoint, e) =>
            {
                return;
            }).ConfigureAwait(false);

            await _endpointFallbackHelper.OperateWithFallback(Operation.HealthCheck, EndpointService.HEALTH_CHECK, new List<(string, GenericEndpointType)>(region.DrpEndpoint.GetOrderedEndpoints()), async (endpoint, _) =>
            {
                // Check TCP connection on DCV port
                canTcpConnectWSP = await _tcpClientWorker.CanConnectTcpAsync(endpoint, Constants.HealthCheck.WSPTcpPort, Constants.HealthCheck.SendReceiveTimeoutMillis)
                    .ConfigureAwait(false);

                if (!canTcpConnectWSP)
                {
                    throw new WorkspacesClientException(ErrorCode.CustomCode, "Fallback TCP WSP");
                }
            }, false, true, (endpoint, e) =>
            {
                return;
            }).ConfigureAwait(false);

            // Determine success or failure based on our two ports needing to be open
            if (!canTcpConnect && !canTcpConnectWSP)
            {
                // Only the case where neither port connects emits the TCP metric; a single open
                // port is reported as a partial result, not as an error.
                Metric.Emit(Operation.HealthCheck, MetricName.HcTcpError);
                return HealthCheckResultType.Failure;
            }

            if (canTcpConnect && canTcpConnectWSP)
            {
                return HealthCheckResultType.Success;
            }

            // Example: the PCoIPTcpPort open and the WSPTcpPort closed gives PCoIPPortOnly, and
            // the reverse gives WSPPortOnly.
            return canTcpConnect ? HealthCheckResultType.PCoIPPortOnly : HealthCheckResultType.WSPPortOnly;
        }

        /// <summary>
        /// Determines if our client can communicate to DPL over UDP
        /// </summary>
        public async Task<(HealthCheckResultType, int)> CanUdpConnectAsync(Region region)
        {
            // Same two-pass scheme as the TCP check, but each pass also times its connect call
            // with one stopwatch that both lambdas share.
            bool canUdpConnect = false;
            bool canUdpConnectWSP = false;
            int pcoipRTT = 0;
            int wspRTT = 0;
            var watch = new System.Diagnostics.Stopwatch();
            await _endpointFallbackHelper.OperateWithFallback(Operation.HealthCheck, EndpointService.HEALTH_CHECK, new List<(string, GenericEndpointType)>(region.DrpEndpoint.GetOrderedEndpoints()), async (endpoint, _) =>
            {
                // Check UDP connection on PCoIP port
                watch.Start();
                canUdpConnect = await _udpClientWorker.CanConnectUdpAsync(endpoint, Constants.HealthCheck.PCoIPUdpPort, Constants.HealthCheck.SendReceiveTimeoutMillis)
                    .ConfigureAwait(false);
                watch.Stop();
                // The round-trip time is the wall time of the connect call, truncated to whole
                // milliseconds.
                pcoipRTT = (int)watch.ElapsedMilliseconds;

                if (!canUdpConnect)
                {
                    throw new WorkspacesClientException(ErrorCode.CustomCode, "Fallback UDP");
                }
            }, false, true, (endpoint, e) =>
            {
                return;
            }).ConfigureAwait(false);

            await _endpointFallbackHelper.OperateWithFallback(Operation.HealthCheck, EndpointService.HEALTH_CHECK, new List<(string, GenericEndpointType)>(region.DrpEndpoint.GetOrderedEndpoints()), async (endpoint, _) =>
            {
                // Check UDP connection on DCV port
                watch.Restart();
                canUdpConnectWSP = await _udpClientWorker.CanConnectUdpAsync(endpoint, Constants.HealthCheck.WSPUdpPort, Constants.HealthCheck.SendReceiveTimeoutMillis)
                    .ConfigureAwait(false);
                watch.Stop();
                wspRTT = (int)watch.ElapsedMilliseconds;

                if (!canUdpConnectWSP)
                {
                    throw new WorkspacesClientException(ErrorCode.CustomCode, "Fallback UDP WSP");
                }
            }, false, true, (endpoint, e) =>
            {
                return;
            }).ConfigureAwait(false);

            // Determine success or failure based on our two ports needing to be open
            if (!canUdpConnect && !canUdpConnectWSP)
            {
                Metric.Emit(Operation.HealthCheck, MetricName.HcUdpError);
                // When neither port is open, Failure is reported together with a time of zero.
                return (HealthCheckResultType.Failure, 0);
            }

            if (canUdpConnect && canUdpConnectWSP)
            {
                // Example: a PCoIP time of 40 ms and a WSP time of 65 ms give (Success, 65), the
                // slower of the two.
                return (HealthCheckResultType.Success, Math.Max(pcoipRTT, wspRTT));
            }


            // With only one port open, only that port's time is reported.
            return canUdpConnect
                ? (HealthCheckResultType.PCoIPPortOnly, pcoipRTT)
                : (HealthCheckResultType.WSPPortOnly, wspRTT);
        }
    }
}
