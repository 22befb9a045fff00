using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.Helpers
{
    /// <summary>
    /// Helper class that abstracts fallback logic for Endpoint fallback use cases.
    /// Writing this class this way so the caller sites don't have to touch individual endpoints
    /// on a case by case basis.
    /// This enforces a common pattern of using EndpointFallbackHelper when forming WSBroker API calls in our ecosystem
    /// </summary>
    public class EndpointFallbackHelper : IEndpointFallbackHelper
    {
        /// <summary>
        /// Http Client Worker to perform our POSTS and GETS
        /// </summary>
        private readonly IHttpClientWorker _httpClientWorker;
        /// <summary>
        /// We use it to access the current value of our 
        /// UseDualStackIPv6 setting.
        /// </summary>
        private readonly Lazy<ISettingsInteractor> _settingsInteractor;

        public EndpointFallbackHelper(
            IHttpClientWorker httpClientWorker, 
            Lazy<ISettingsInteractor> settingsInteractor
        )
        {
            _httpClientWorker = httpClientWorker;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// Returns the settings interactor used to read the UseDualStackIPv6 setting
        /// </summary>
        private ISettingsInteractor GetRuntimeSettingsInteractor()
        {
            return _settingsInteractor?.Value;
        }

        /// <summary>
        /// We only want to fallback if an exception/error of a certain nature happens
        /// </summary>
        private static bool ShouldFallback(Exception e)
        {
            // Only client exceptions trigger fallback; anything else stops the loop at this
            // endpoint. A broker error saying a fallback login is required also stops it, since
            // another endpoint would not help.
            if (e is WorkspacesClientException)
            {
                var clientException = e as WorkspacesClientException;
                if (clientException is WorkspacesBrokerException)
                {
                    var brokerException = clientException as WorkspacesBrokerException;
                    if (brokerException.ErrorCode == ErrorCode.AllocateResourceFallbackLoginRequired)
                    {
                        return false;
                    }
                }
                return true;
            }

            return false;
        }

        private static void EmitFallbackMetric(
            (string, GenericEndpointType) endpoint,
            Operation operation,
            string message,
            long fallbackTime)
        {
            Log.Warning(
                 $"Operation {operation} failed with endpoint: {endpoint.Item1} of type: {endpoint.Item2} due to {message}. Falling back to next endpoint...");

            // The message becomes the Reason dimension, so each distinct failure text is reported
            // separately.
            var reasonDimension = new KeyValuePair<Dimension, string>(Dimension.Reason, message);
            // Only failures on dual-stack IPv6 endpoints emit metrics; other endpoint types are
            // just logged.
            if (endpoint.Item2 == GenericEndpointType.DUAL_STACK_IPV6)
            {
                // Error and locale updates report under the customization metric names so they
                // stay apart from broker traffic.
                if (operation == Operation.ErrorUpdate || operation == Operation.LocaleUpdate)
                {
                    Metric.Emit(operation, MetricName.CustomizationUpdateIPv6Fallback, 1, reasonDimension);
                    Metric.Emit(operation, MetricName.CustomizationUpdateIPv6FallbackLatency, fallbackTime, reasonDimension);
                    return;
                }

                Metric.Emit(operation, MetricName.IPv6Fallback, 1, reasonDimension);
                Metric.Emit(operation, MetricName.IPv6FallbackLatency, fallbackTime, reasonDimension);
            }
        }

        public delegate Task FallbackOperation(string endpoint, bool isLastExecution);
        public delegate void OnError(string endpoint, Exception e);
        public delegate void Finally(string endpoint);

        public async Task<(HttpResponseMessage, string)> PostAsyncDirectWithFallback(Operation op, EndpointService service, StringContent request, HttpClient client, List<(string, GenericEndpointType)> endpoints, bool UseConfigureAwait = false)
        {
            (HttpResponseMessage, string) result = (null, "");
            // Status codes from 300 up are turned into exceptions, and those plain exceptions are
            // not client exceptions, so they stop the loop rather than fall back. Passing false
            // for shouldThrowFinal means a failure on the last endpoint is swallowed and the last
            // response is returned as it stands.
            await OperateWithFallback(op, service, endpoints, async (endpoint,_) => {
                result = (await client.PostAsync(endpoint, request).ConfigureAwait(UseConfigureAwait), endpoint);
                if ((int)result.Item1.StatusCode >= 500)
                {
                    throw new Exception($"HTTP Service Level Error {result.Item1.StatusCode}");
                }
                else if ((int)result.Item1.StatusCode >= 300)
                {
                    throw new Exception($"HTTP Network Level Error {result.Item1.StatusCode}");
                }
                }, UseConfigureAwait, false).ConfigureAwait(UseConfigureAwait);
            return result;
        }

        public async Task<(TResponse,string)> PostAsyncWithFallback<TRequest, TResponse>(
            Operation op, 
            EndpointService service, 
            TRequest request,
            List<(string, GenericEndpointType)> endpoints,
            JsonConverter jsonConverter = null, 
            Dictionary<string, string> requestHeaders = null, 
            System.Threading.CancellationToken cancellationToken = default, 
            uint timeoutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds, 
            bool UseConfigureAwait = false) where TResponse : class
        {
            (TResponse, string) result = (null, "");
            // The tuple is overwritten on each attempt, so the caller always receives the response
            // of the last endpoint that ran, paired with that endpoint.
            await OperateWithFallback(op, service, endpoints, async (endpoint,isLastExecution) => {
                    result = (await _httpClientWorker.PostAsync<TRequest, TResponse>(
                    request, 
                    new Uri(endpoint), 
                    jsonConverter, 
                    requestHeaders, 
                    cancellationToken, 
                    timeoutInMilliSeconds).ConfigureAwait(UseConfigureAwait), endpoint);
                // BrokerResponse has an internal StatusCode in body, so if this is brokerResponse & we are not on the last
                // execution we need to check again for errors
                if (result.Item1 is WsBrokerResponse wsBrokerResponse && !isLastExecution)
                {
                    wsBrokerResponse.ThrowOnError();
                }
            }, UseConfigureAwait).ConfigureAwait(UseConfigureAwait);

            return result;
        }

        public async Task<(string, string)> GetAsyncWithFallback(Operation op, EndpointService service,
            IDictionary<string, string> query,
            List<(string, GenericEndpointType)> endpoints, 
            bool UseConfigureAwait = false)
        {
            (string, string) result = ("", "");
            await OperateWithFallback(
                op, 
                service,
                endpoints, 
                async (endpoint,_) => {
                    result = (await _httpClientWorker.GetAsync(endpoint, query).ConfigureAwait(UseConfigureAwait), endpoint);
                }, UseConfigureAwait).ConfigureAwait(UseConfigureAwait);
            return result;
        }

        public async Task<(HttpResponseMessage, string)> PostAsyncLazyWithFallback(
            Operation op, 
            EndpointService service, 
            string request, 
            List<(string, GenericEndpointType)> endpoints, 
            bool UseConfigureAwait = false)
        {
            (HttpResponseMessage, string) result = (null, "");
                // A null response is turned into an exception so the next endpoint is tried. With
                // shouldThrowFinal false, a null from the last endpoint is returned without an
                // error.
                await OperateWithFallback(op, service, endpoints, async (endpoint,_) => {
                result = (await _httpClientWorker.PostAsyncLazy(new Uri(endpoint), request).ConfigureAwait(UseConfigureAwait), endpoint); 
                if (result.Item1 == null)
                {
                    throw new Exception($"Response from {op} Request was null.");
                }
                }, UseConfigureAwait, false).ConfigureAwait(UseConfigureAwait);
            return result;
        }

        /// <summary>
        ///     @Params op: operation to run
        ///     @Params service: service url
        ///     @Params endpoints: list of endpoints to try. The first element Item1
        ///     is the endpoint, Item2 indicates if endpoint is ipv4 / dualstack
        ///     @onError: optional onError method to invoke in its place if we reach the final endpoint and we ought 
        ///     to throw on final
        ///     @shouldThrowFinal: indicates if the final execution should throw or invoke onError if raised
        /// </summary>
        public async Task OperateWithFallback(
            Operation operation, 
            EndpointService service,
            List<(string, GenericEndpointType)> endpoints, 
            FallbackOperation op,
            bool UseConfigureAwait,
            bool shouldThrowFinal = true,
            OnError onError = null,
            Finally finalBlock = null)
        {
            var settingsInteractor = GetRuntimeSettingsInteractor();
            
            // Duplicates are removed in first-seen order. This matters because IndexOf finds only
            // the first match, so a repeated endpoint would never count as the last one.
            endpoints = endpoints.DistinctOrdered().ToList();
            var stopwatch = new Stopwatch();
            
            foreach (var endpoint in endpoints)
            {
                // This compares positions in the de-duplicated list. For example, with three
                // endpoints only index 2 is last, even if an earlier one is skipped.
                var isLastExecution = endpoints.IndexOf(endpoint) == endpoints.Count - 1;
                try
                {
                    stopwatch.Restart();

                    // Skip if we sense there is dualstack ipv6 endpoint and setting is false
                    if (endpoints.Count > 1 && 
                        endpoint.Item2 == GenericEndpointType.DUAL_STACK_IPV6 && 
                        settingsInteractor?.IsDualStackIPv6Enabled() != true)
                    {
                        Log.Verbose("Skipped endpoint: {0} for operation: {1} since UseDualStackIPv6 setting is disabled!", endpoint.Item1, operation);
                        continue;
                    }

                    await op(endpoint.Item1, isLastExecution).ConfigureAwait(UseConfigureAwait); //1st time it works (happy path)

                    break; // no error happened, so this endpoint works
                }
                catch (Exception e)
                {
                    var endpointFailed = ShouldFallback(e);
                    stopwatch.Stop();

                    // When shouldThrowFinal is false, or onError handles the error, the loop
                    // continues. A non-fallback error on an earlier endpoint therefore still leads
                    // on to the next one.
                    if (isLastExecution || !endpointFailed) //last endpoint, or endpoint doesn't qualify for failover
                    {
                        if (shouldThrowFinal)
                        {
                            if (onError == null)
                            {
                                throw;
                            }
                            onError.Invoke(endpoint.Item1, e); //if onError exists, then just pass the error to the provided handler
                        }
                        continue;
                    }

                    EmitFallbackMetric(endpoint, operation, e.Message, stopwatch.ElapsedMilliseconds);
                    continue; //try the next endpoint
                }
                finally
                {
                    // This runs for every endpoint visited, including skipped ones, and also when
                    // an error is rethrown.
                    finalBlock?.Invoke(endpoint.Item1);
                }

            }
        }
    }
}
