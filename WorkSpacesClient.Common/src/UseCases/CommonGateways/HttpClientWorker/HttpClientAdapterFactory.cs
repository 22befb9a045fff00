/*
 * Builds an HttpClientAdapter over a new HttpClientHandler whose proxy follows the given settings:
 * a custom proxy built from address and port, an empty proxy for NoProxy, or the machine's system
 * proxy for any other type. The system proxy is first created by reflection on an internal
 * System.Net.Http type. When that throws or yields null, the code falls back to
 * WebRequest.GetSystemWebProxy, and default credentials are then attached. Each call creates a
 * fresh handler and client, which the returned adapter owns.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public class HttpClientAdapterFactory : IHttpClientAdapterFactory
    {
        public IHttpClientAdapter Create(ProxySettings currentProxySettings)
        {
            // Null settings throw before any handler is created.
            ThrowIf.Argument.IsNull(currentProxySettings, "proxySettings");

            var httpClientHandler = new HttpClientHandler();

            if (currentProxySettings.ProxyType == ProxyType.CustomProxy)
            {
                var proxyUrl = $@"http://{currentProxySettings.ProxyAddress?.Trim()}:{currentProxySettings.ProxyPort?.Trim()}";
                // The proxy authenticates with the current user's credentials.
                var proxy = new WebProxy(new Uri(proxyUrl))
                {
                    UseDefaultCredentials = true
                };

                httpClientHandler.Proxy = proxy;
                Log.Info($"HttpClient created using CustomProxy at {proxyUrl} from settings: {currentProxySettings}");
            }
            else if (currentProxySettings.ProxyType == ProxyType.NoProxy)
            {
                // An empty proxy makes the handler connect directly.
                httpClientHandler.Proxy = GlobalProxySelection.GetEmptyWebProxy();
                Log.Info($"HttpClient created using NoProxy from settings: {currentProxySettings}");
            }
            else // Proxy is set to SystemProxy
            {
                httpClientHandler.Proxy = GetActualSystemProxy();
                Log.Info($"HttpClient created using SystemProxy from settings: {currentProxySettings}");
            }

            var httpClient = new HttpClient(httpClientHandler);

            return new HttpClientAdapter(httpClient);
        }

        private IWebProxy GetActualSystemProxy()
        {
            IWebProxy? actualSystemProxy;
            try
            {
                // GetType is called with throwOnError and ignoreCase both true, so a missing type
                // throws into the catch; a missing method fails on Invoke and is caught there too.
                var assembly = Assembly.Load("System.Net.Http");
                var type = assembly.GetType("System.Net.Http.SystemProxyInfo", true, true);
                actualSystemProxy = (IWebProxy)type.GetMethod("ConstructSystemProxy").Invoke(null, null);
                if (actualSystemProxy == null)
                {
                    Log.Warning("Create actual proxy via reflection returned null, fallback to WebRequest.GetSystemWebProxy()");
                    actualSystemProxy = WebRequest.GetSystemWebProxy();
                }
            }
#pragma warning disable CA1031
            catch (Exception ex)
            {
                Log.Error($"Can't create actual proxy via reflection, using fallback to WebRequest.GetSystemWebProxy() - {ex}");
                actualSystemProxy = WebRequest.GetSystemWebProxy();
            }
#pragma warning restore CA1031

            // When the fallback also yields null, no credentials are set and null is returned as
            // the handler's proxy.
            if (actualSystemProxy != null)
            {
                Log.Debug($"CredentialCache.DefaultCredentials is set to actual system proxy");
                actualSystemProxy.Credentials = CredentialCache.DefaultCredentials;
            }
            else
            {
                Log.Warning($"WebRequest.GetSystemWebProxy returned null");
            }

            return actualSystemProxy;
        }
    }
}
