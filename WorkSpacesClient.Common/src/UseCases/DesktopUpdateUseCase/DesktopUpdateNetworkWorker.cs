/*
 * Probes whether a custom update feed URL responds and maps the HTTP result to an override status.
 * A single HttpClient is kept in a static field and shared by all instances.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public class DesktopUpdateNetworkWorker : IDesktopUpdateNetworkWorker
    {
        private static HttpClient _httpClient;

        public DesktopUpdateNetworkWorker()
        {
            // Only the first instance creates the client; later instances reuse it, as they do any
            // client set through SetMockHttpClient.
            _httpClient = _httpClient ?? new HttpClient();
        }

        internal static void SetMockHttpClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// This function checks if the custom update URL for the user exisits.
        /// </summary>
        /// <param name="updateURL"></param>
        /// <returns> There are three possibilies exist. </returns>
        public async Task<Constants.Constants.CustomOverride.OverideStatus> CheckIfUpdateURLExists(string updateURL)
        {
            try
            {
                var overideStatus = Constants.Constants.CustomOverride.OverideStatus.Unknown;
                var response = await _httpClient.GetAsync(updateURL);
                // Any 2xx status means the feed exists; 401, 403 and 404 mean it does not; any
                // other status, such as 500, stays Unknown.
                if (response.IsSuccessStatusCode)
                {
                    overideStatus = Constants.Constants.CustomOverride.OverideStatus.OverrideExists;
                }
                else if (response.StatusCode == HttpStatusCode.Unauthorized ||
                        response.StatusCode == HttpStatusCode.Forbidden ||
                        response.StatusCode == HttpStatusCode.NotFound)
                {
                    overideStatus = Constants.Constants.CustomOverride.OverideStatus.OverrideDoesNotExists;
                }

                return overideStatus;

            }
            catch (System.Net.Http.HttpRequestException e)
            {
                Log.Debug("Network exception occured while checking for Update " + e.Message);
                return Constants.Constants.CustomOverride.OverideStatus.Unknown;
            }
        }
    }
}
