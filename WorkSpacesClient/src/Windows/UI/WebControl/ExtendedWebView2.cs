using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Windows.UI.WebControl
{
    /// <summary>
    /// A WebView2 whose browser keeps its data in the client's data folder and goes through the
    /// client's proxy, when one is set.
    /// </summary>
    public class ExtendedWebView2 : WebView2
    {
        /// <summary>
        /// A browser that is already up stays as it is.
        /// </summary>
        public async Task InitializeAsync(ProxySettings proxySettings, string appDataFolder)
        {
            if (CoreWebView2 != null)
            {
                return;
            }
            var options = new CoreWebView2EnvironmentOptions();
            if (proxySettings != null && proxySettings.ProxyType == ProxyType.CustomProxy)
            {
                options.AdditionalBrowserArguments = $"--proxy-server={proxySettings.ProxyAddress}:{proxySettings.ProxyPort}";
            }
            var environment = await CoreWebView2Environment.CreateAsync(null, appDataFolder, options).ConfigureAwait(true);
            await EnsureCoreWebView2Async(environment).ConfigureAwait(true);
        }
    }
}
