/*
 * Calls a CSB HTTP service and looks up a certificate on the device. Authenticate posts
 * form-encoded credentials and returns the Token field of the JSON reply. GetHost and AllocateHost
 * each take a base url and a token, and put the token into the request path. Every HTTP call
 * creates and disposes its own HttpClient, reads the body before checking the status, and on
 * success deserializes that body with Json.NET; on failure it throws a plain Exception whose
 * message carries the raw body. GetX509CertFromStore uses only the injected certificate store
 * gateway and none of the HTTP calls.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate.DeviceAuthentication;

namespace WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase
{
    public class HighlanderHomerunInteractor
    {
        private readonly ICertStoreGateway _certStoreGateway;

        public HighlanderHomerunInteractor(ICertStoreGateway certStoreGateway)
        {
            _certStoreGateway = certStoreGateway;
        }

        /// <summary>
        /// Here url is the complete endpoint, while GetHost and AllocateHost append a fixed path to
        /// the base url they are given.
        /// </summary>
        public async Task<string> Authenticate(string username, string password, string url)
        {
            using (HttpClient client = new HttpClient())
            using (var httpContent = new FormUrlEncodedContent(new[]{
                        new KeyValuePair<string, string>("username", username),
                        new KeyValuePair<string, string>("password", password)}))
            {
                var response = await client.PostAsync(url, httpContent).ConfigureAwait(false);
                // The body is read before the status check so that the failure message below can
                // include whatever the server sent back.
                var contents = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                Log.Debug("CSB Authenticate response status: " + response.StatusCode);
                if (response.IsSuccessStatusCode)
                {
                    // Only Token is taken from the reply; any other fields in the JSON are not
                    // used.
                    HighlanderAuthResponse resp = JsonConvert.DeserializeObject<HighlanderAuthResponse>(contents);
                    return resp.Token;
                }

                throw new Exception("Authentication failed.\n " + contents);
            }
        }

        public async Task<GetHostsResponse> GetHost(string url, string token, string machineName, string hostIp)
        {
            using (HttpClient client = new HttpClient())
            {
                var endPoint = @"/csb/host/specific/" + token + "?machineName=" + machineName + "&hostIp=" + hostIp;
                var response = await client.GetAsync(url + endPoint).ConfigureAwait(true);
                var contents = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                // The whole response body is logged, not just the status code as in Authenticate.
                Log.Debug("CSB GetHost response: " + contents);
                if (response.IsSuccessStatusCode)
                {
                    var hostInfo = JsonConvert.DeserializeObject<GetHostsResponse>(contents);
                    return hostInfo;
                }

                throw new Exception("Getting host failed.\n " + contents);
            }
        }

        /// <summary>
        /// The declared return type is the base type, so callers must check or cast the result to
        /// learn which concrete response they got; the flag picks both the endpoint and the type
        /// parsed.
        /// </summary>
        public async Task<HighlanderAllocateResourceResponse> AllocateHost(string csbUrl, string hostIp, string clientVersion, string token, bool UseStreamingConduit)
        {
            using (HttpClient client = new HttpClient())
            using (var httpContent = new FormUrlEncodedContent(new[]{
                    new KeyValuePair<string, string>("hostIp", hostIp),
                    new KeyValuePair<string, string>("heartbeatTimeInterval", "60"),
                    new KeyValuePair<string, string>("clientVersion", clientVersion)}))
            {
                string endPoint = "/csb/host/allocate/" + token;
                // Both paths end with the token; the flag only swaps the fixed segment before it.
                if (UseStreamingConduit)
                {
                    endPoint = "/csb/host/allocate-streaming-conduit/" + token;
                }

                var response = await client.PostAsync(csbUrl + endPoint, httpContent).ConfigureAwait(true);
                var contents = await response.Content.ReadAsStringAsync().ConfigureAwait(true);
                Log.Debug("CSB AllocateHost response:\n " + contents);
                if (response.IsSuccessStatusCode)
                {
                    // The parsed type follows the same flag as the endpoint, so each body is read
                    // as the response shape of the endpoint that produced it.
                    if (UseStreamingConduit)
                    {
                        var allocResp = JsonConvert.DeserializeObject<StreamingConduitAllocateResourceResponse>(contents);
                        return allocResp;
                    }
                    else
                    {
                        var allocResp = JsonConvert.DeserializeObject<WSPAllocateResourceResponse>(contents);
                        return allocResp;
                    }
                }

                throw new Exception("Allocating resource failed.\n " + contents);
            }
        }

        /// <summary>
        /// Returns the first certificate whose thumbprint matches, ignoring case, or null when none
        /// matches. It throws WorkspacesClientException instead when the gateway result counts as
        /// null or empty under IsNullOrEmpty.
        /// </summary>
        public X509Certificate2 GetX509CertFromStore(string cert_thumbprint)
        {
            var store = _certStoreGateway.GetCertificates(CertType.All);
            if (store.IsNullOrEmpty())
            {
                Log.Error("No leaf certificates found on device");
                throw new Infrastructure.ExceptionHandler.WorkspacesClientException(Infrastructure.ExceptionHandler.ErrorCode.CustomCode, "No leaf certificates found on device.");
            }

            X509Certificate2 csbLeafCertificate = null;
            // The null-forgiving operator is backed by the IsNullOrEmpty check above.
            foreach (var leaf in store!)
            {
                if (leaf.Thumbprint.Equals(cert_thumbprint, StringComparison.CurrentCultureIgnoreCase))
                {
                    csbLeafCertificate = leaf;
                    break;
                }
            }

            return csbLeafCertificate;
        }
    }
}
