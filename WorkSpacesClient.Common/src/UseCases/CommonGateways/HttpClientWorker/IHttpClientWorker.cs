using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    /// <summary>
    /// Higher-level HTTP helper over the adapter, handling JSON serialization and timeouts.
    /// </summary>
    public interface IHttpClientWorker
    {
        /// <summary>
        /// Checks whether the given proxy settings match the current ones.
        /// </summary>
        /// <param name="proxySettings">ProxySettings</param>    
        /// <returns>Whether the proxy settings are the same</returns>
        bool HasSameProxySettings(ProxySettings proxySettings);

        /// <summary>
        /// Named PostAsync, but calls CreateHttpRequest passing in POST and STREAM
        /// </summary>
        /// <typeparam name="TRequest">The ObjectType that is being Serialized</typeparam>
        /// <typeparam name="TResponse">Te ObjectType that is being Deserialized to</typeparam>
        /// <param name="request">The data that is being sent</param>
        /// <param name="uri">The endpoint of data being sent</param>
        /// <param name="jsonConverter">Any Converters needed for custom serialization. Default null</param>
        /// <param name="requestHeaders">Any request headers that need to be added for specific endpoints and scenarios</param>
        /// <param name="cancellationToken">The CancellationToken. Forwarded from the highest calling method.</param>
        /// <param name="timeoutInMilliSeconds">Maximum time in milliseconds to wait for the service to return a response</param>
        /// <returns>Task of object Type TResponse</returns>
        /// <exception cref="ArgumentNullException">When uri is null</exception>
        /// <exception cref="OperationCanceledException">Cancellation called through CancellationToken</exception>
        /// <exception cref="HttpRequestException">See Documentation for various exceptions</exception>
        Task<TResponse?> PostAsync<TRequest, TResponse>(TRequest request, Uri uri,
            JsonConverter? jsonConverter = null,
            Dictionary<string, string>? requestHeaders = null,
            CancellationToken cancellationToken = default,
            uint timeoutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds) where TResponse : class;

        /// <summary>
        /// Calls the SendAsync Method in Networking Adapter.
        /// Returns an Standard HttpResponseMessage.
        /// HttpResponseMessage will need to be interpreted and handled by calling function
        /// SendAsync will only throw any exceptions. Given Uri will tell HttpClient what to do with the message
        /// </summary>
        /// <param name="method">The HTTP method to use when sending the URI</param>
        /// <param name="uri">Uri for request</param>
        /// <returns>Task<HttpResponseMessage> with disposeContent in calling handler function</returns>
        /// <exception cref="ArgumentException">Will be thrown if passed in null uri</exception>
        /// <exception cref="OperationCanceledException">Cancellation called through CancellationToken</exception>
        /// <exception cref="HttpRequestException">See Documentation for various exceptions</exception>
        Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri uri);

        /// <summary>
        /// A future-proof version to get a string from the request
        /// Can take any form of Http response and stream...
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="timeoutTicks"></param>
        /// <returns></returns>
        Task<string?> SendAsync(Uri uri, long timeoutTicks);

        /// <summary>
        /// Shouldn't be needed but given the lazy serialization of the request parameter
        /// I want to keep it around in case we ever need a lazy ettiqutte call
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<HttpResponseMessage> PostAsyncLazy(Uri uri, string request);

        /// <summary>
        /// Group get for Simple/known params
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="query"></param>
        /// <returns></returns>
        Task<string?> GetAsync(string uri, IDictionary<string, string> query = null);

        /// <summary>
        /// Get a byte array from the given request uri
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        Task<byte[]?> GetByteArrayAsync(string uri);
    }
}
