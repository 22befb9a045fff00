using System;
using System.ComponentModel.DataAnnotations;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.ProxyUseCase
{
    /// <summary>
    /// Interface for Proxy- PresenterOutput for watching any changes made to proxy settings
    /// </summary>
    public interface IProxyPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Disposable output for the proxy screen; the view shows current settings, validation
        /// results and the IPv6 option state.
        /// </summary>
        void SetData(CommonGateways.HttpClientWorker.ProxySettings proxySettings);
        void CloseWindow();
        void ShowValidationErrors(ValidationResult result);

        /// <summary>
        /// Turns the IPv6 option off or on in the view, keeping it in step with the admin setting.
        /// </summary>
        void DisableIPv6Setting();
        void EnableIPv6Setting();
    }
}
