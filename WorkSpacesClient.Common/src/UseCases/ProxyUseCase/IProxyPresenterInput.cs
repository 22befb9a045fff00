/*
 * Defines field keys for proxy address and port, and the proxy presenter input that receives proxy
 * settings.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.ProxyUseCase
{
    public static class Fields
    {
        /// <summary>
        /// Through nameof, each key equals its own member name.
        /// </summary>
        public const string ProxyAddress = nameof(ProxyAddress);
        public const string ProxyPort = nameof(ProxyPort);
    }

    public interface IProxyPresenterInput : IPresenterInputBase
    {
        void SetData(CommonGateways.HttpClientWorker.ProxySettings proxySettings);
    }
}
