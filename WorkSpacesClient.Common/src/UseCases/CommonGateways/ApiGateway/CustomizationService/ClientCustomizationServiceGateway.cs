/*
 * Fetches an organization's client customization (add-ins, branding and configuration) from the
 * client service. GetClientCustomization builds a request from the org name and the device's
 * platform and version, turns platform, version and add-in limit into name-value pairs, and
 * appends the org name to each candidate base URL. The endpoint fallback helper then tries those
 * URLs and returns a response body, which is deserialized into the response DTO.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService
{
    public class ClientCustomizationServiceGateway : IClientCustomizationServiceGateway
    {
        private readonly IHttpClientWorker _httpClientWorker;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;
        private readonly IDevice _device;

        /// <summary>
        /// Sent as MaxResults, so each call asks for at most one add-in; it is a string because all
        /// the request pairs are strings.
        /// </summary>
        private const string MaxAddIns = "1";

        public ClientCustomizationServiceGateway(IHttpClientWorker httpClientWorker, IDevice device, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _httpClientWorker = httpClientWorker;
            _endpointFallbackHelper = endpointFallbackHelper;
            _device = device;
        }

        /// <summary>
        /// Each entry in uris pairs a base URL with its endpoint type, and the type is passed
        /// through unchanged.
        /// </summary>
        public async Task<GetClientCustomizationResponseDto> GetClientCustomization(List<(string, GenericEndpointType)> uris, string orgName)
        {
            // The request object is an intermediate step: its org name goes into the URLs and its
            // other fields into the name-value pairs.
            var request = BuildRequest(orgName);
            var queryParametersAndHeaders = GetQuery(request);

            var uriFilteredForService = new List<(string, GenericEndpointType)>();
            foreach (var (url, endpointType) in uris)
            {
                // Plain concatenation with no separator: a base ending in "customization/" with
                // org "myorg" gives "customization/myorg", so each base must already end where the
                // org name belongs.
                uriFilteredForService.Add((url + request.OrgName, endpointType));
            }

            (string response, string workingUrl) = await _endpointFallbackHelper.GetAsyncWithFallback(Operation.DescribeClientCustomization, EndpointService.CLIENT_SERVICE, queryParametersAndHeaders, uriFilteredForService, false)
                .ConfigureAwait(false);
            // The body from whichever endpoint answered is parsed as JSON into the add-ins,
            // branding and configuration DTO.
            return JsonConvert.DeserializeObject<GetClientCustomizationResponseDto>(response);
        }

        /// <summary>
        /// Platform and version are read from the injected device on every call rather than cached
        /// in the gateway.
        /// </summary>
        private GetClientCustomizationRequestDto BuildRequest(string orgName)
        {
            return new GetClientCustomizationRequestDto()
            {
                OrgName = orgName,
                ClientPlatform = _device.Platform,
                ClientVersion = _device.ProductVersion,
                MaxResults = MaxAddIns
            };
        }

        /// <summary>
        /// Builds a new dictionary per call from three request fields; OrgName is left out because
        /// it travels in the URL path.
        /// </summary>
        private IDictionary<string, string> GetQuery(GetClientCustomizationRequestDto request)
        {
            var headersAndQueryParameters = new Dictionary<string, string>
            {
                {
                    "ClientPlatform", request.ClientPlatform
                },
                {
                    "ClientVersion", request.ClientVersion
                },
                {
                    "MaxResults", request.MaxResults
                }
            };

            return headersAndQueryParameters;
        }
    }
}
