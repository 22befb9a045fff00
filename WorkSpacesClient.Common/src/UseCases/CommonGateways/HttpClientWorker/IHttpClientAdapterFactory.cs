namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    /// <summary>
    /// Creates adapters for a given proxy configuration, so that a change in proxy settings means
    /// building a new adapter.
    /// </summary>
    public interface IHttpClientAdapterFactory
    {
        /// <summary>
        /// Builds an IHttpClientAdapter with the current proxy settings
        /// </summary>
        /// <param name="currentProxySettings"></param> <returns>IHttpClientAdapter</returns>
        IHttpClientAdapter Create(ProxySettings currentProxySettings);
    }
}
