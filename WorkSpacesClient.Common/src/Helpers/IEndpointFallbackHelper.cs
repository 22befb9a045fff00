/*
 * Declares GET and POST helpers that take an operation, a service and URL suffixes paired with an
 * endpoint type, and return the data or HTTP response with a final URL string.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.Helpers
{
    public interface IEndpointFallbackHelper
    {
        Task<(string Data, string FinalUrl)> GetAsyncWithFallback(Operation op, EndpointService service, IDictionary<string, string> query, List<(string Suffix, GenericEndpointType endpointType)> endpoints, bool UseConfigureAwait = false);

        /// <summary>
        /// Takes a caller-supplied operation delegate with optional error and finally delegates;
        /// shouldThrowFinal defaults to true.
        /// </summary>
        Task OperateWithFallback(Operation operation, EndpointService service, List<(string Suffix, GenericEndpointType endpointType)> endpoints, EndpointFallbackHelper.FallbackOperation op, bool UseConfigureAwait, bool shouldThrowFinal = true, EndpointFallbackHelper.OnError onError = null, EndpointFallbackHelper.Finally finalBlock = null);

        /// <summary>
        /// The direct variant takes prepared StringContent and the caller's HttpClient; the lazy
        /// variant below takes a raw string and no client.
        /// </summary>
        Task<(HttpResponseMessage Message, string FinalUrl)> PostAsyncDirectWithFallback(Operation op, EndpointService service, StringContent request, HttpClient client, List<(string Suffix, GenericEndpointType endpointType)> endpoints, bool UseConfigureAwait = false);

        Task<(HttpResponseMessage Message, string FinalUrl)> PostAsyncLazyWithFallback(Operation op, EndpointService service, string request, List<(string Suffix, GenericEndpointType endpointType)> endpoints, bool UseConfigureAwait = false);

        /// <summary>
        /// Generic over request and response types; TResponse must be a reference type, and the
        /// timeout is in milliseconds, defaulting to the shared API constant.
        /// </summary>
        Task<(TResponse Data, string FinalUrl)> PostAsyncWithFallback<TRequest, TResponse>(Operation op, EndpointService service, TRequest request, List<(string Suffix, GenericEndpointType endpointType)> endpoints, JsonConverter jsonConverter = default, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default, uint timeoutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds, bool UseConfigureAwait = false) where TResponse : class;
    }
}
