/*
 * Asks the broker for the sign-in options tied to a registration code or connection alias.
 * GetAuthInfo builds the request, including the platform-dependent capability list from
 * GetAuthCapabilities. It posts the request through the endpoint fallback helper with a fresh
 * per-request id header. It then turns the reply into a result holding the session id,
 * organization name, directory id and the auth methods to offer next. An error reply, or a reply
 * missing the session id, the organization name or every auth method, becomes a
 * WorkspacesClientException with a specific error code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using GetAuthInfoInteractor = WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using System;
using System.Linq;
using WorkSpacesClient.Common.Helpers;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public class WsBrokerGetAuthInfoGateway : IGetAuthInfoGateway
    {
        private readonly IHttpClientWorker _httpClientWorker;
        private readonly WsBrokerHelper _brokerHelper;
        /// <summary>
        /// Value of the X-Amz-Target header that selects the GetAuthInfo operation on the broker.
        /// </summary>
        private const string GetAuthInfoAction = "com.amazonaws.wsbrokerservice.WSBrokerService.GetAuthInfo";
        public const string ErrorInvalidInput = "INVALID_INPUT";
        public const string ErrorServiceUnavailable = "SERVICE_UNAVAILABLE";
        private const string ErrorAccessDenied = "ACCESS_DENIED";
        private readonly IDevice _device;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public WsBrokerGetAuthInfoGateway(IDevice device, IHttpClientWorker httpClientWorker, WsBrokerHelper brokerHelper, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _device = device;
            _httpClientWorker = httpClientWorker;
            _brokerHelper = brokerHelper;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// regCode is wrapped as a connection alias only when type is ConnectionAlias, and every
        /// other registration type sends it as a registration code. The code challenge and user
        /// name go into the client info unchanged.
        /// </summary>
        public async Task<GetAuthInfoInteractor.GetAuthInfoResultDto> GetAuthInfo(string regCode, RegistrationType type, List<(string, GenericEndpointType)> endpointUrls, string vendorName, string modelNumber, string deviceUniqueId, string codeChallenge, string username)
        {
            WsBrokerAuthIdentifiers authIdentifier;
            if (type == RegistrationType.ConnectionAlias)
            {
                authIdentifier = new WsConnectionAlias()
                {
                    WS_CONNECTION_ALIAS = new List<string> { regCode }
                };
            }
            else
            {
                authIdentifier = new WsRegistrationCode()
                {
                    WS_REGISTRATION_CODE = new List<string> { regCode }
                };
            }

            var request = new WsBrokerGetAuthInfoRequest()
            {
                Version = "1.0",
                AuthIdentifiers = authIdentifier,
                ClientInfo = new WsBrokerClientInfo()
                {
                    Name = "WorkSpaces Desktop client",
                    Version = _device.ProductVersion,
                    Identifier = Guid.NewGuid().ToString(),
                    AuthCapabilities = GetAuthCapabilities(),
                    Platform = _device.Platform,
                    VendorName = vendorName,
                    ModelNumber = modelNumber,
                    DeviceUUID = deviceUniqueId,
                    PKCECodeChallenge = codeChallenge,
                    PrepopulatedUserName = username,
                }
            };

            // This id is logged and passed to the default header builder, so this request can be
            // matched in the logs.
            var peldatraRequestId = Guid.NewGuid().ToString();
            Log.Debug("GetAuthInfo Request Peldatra-id: " + peldatraRequestId);
            var headers = _brokerHelper.GetWSBrokerDefaultHeaders(peldatraRequestId);
            headers.Add("X-Amz-Target", GetAuthInfoAction);

            // Item1 is the deserialized reply and Item2 is the endpoint that answered, which is
            // used only in the debug log. This operation passes a custom JSON converter.
            var response = await _endpointFallbackHelper.PostAsyncWithFallback<WsBrokerGetAuthInfoRequest, WsBrokerGetAuthInfoResponse>(Operation.GetAuthInfo, EndpointService.BROKER, request, endpointUrls, new AuthMethodJsonConverter(), headers).ConfigureAwait(false);

            if (response.Item1 == null)
            {
                Log.Error("Response for the get auth info call is null");
                throw new WorkspacesClientException(ErrorCode.AuthInfoUnknown);
            }

            // This is checked before ThrowOnError, so an INVALID_INPUT reply surfaces as
            // AuthInfoRegCodeInvalid and not through the generic error handling.
            if (response.Item1.Code == ErrorInvalidInput)
            {
                throw new WorkspacesClientException(ErrorCode.AuthInfoRegCodeInvalid);
            }

            response.Item1.ThrowOnError();

            var sessionId = response.Item1.SessionContext?.SessionId;
            var orgName = response.Item1.DomainProperties?.OrganizationName;
            var directoryId = response.Item1.DomainProperties?.DirectoryId;

            var authMethods = WsBrokerAuthenticateGateway.MapFrom(response.Item1.AuthMethods).ToList();

            // The directory id may be missing, but a blank session id or org name, or an empty
            // method list, fails the call. For example, a reply with two methods and an org name
            // of only spaces throws AuthInfoInvalidResponse.
            if (string.IsNullOrWhiteSpace(sessionId) || !authMethods.Any() || string.IsNullOrWhiteSpace(orgName))
            {
                Log.Error("GetAuthInfo Invalid response. SessionId: " + sessionId + ". Org name: " + orgName + ". " + $" AuthMethods: {authMethods.Count}");
                throw new WorkspacesClientException(ErrorCode.AuthInfoInvalidResponse);
            }

            LogWsBrokerGetAuthInfoResponse(response.Item2, sessionId, orgName, authMethods);

            return new GetAuthInfoInteractor.GetAuthInfoResultDto()
            {
                SessionId = sessionId,
                DirectoryId = directoryId,
                NextAuthenticationMethods = authMethods,
                OrgName = orgName
            };
        }

        private static void LogWsBrokerGetAuthInfoResponse(string endpointUrl, string sessionId, string orgName, List<BaseAuthenticationMethod> authMethods)
        {
            // A null AuthType prints as an empty entry, so three methods where the middle one has
            // no type log as "OAUTH,,TOKEN".
            var authMethodsStr = string.Join(",", authMethods.Select(am => am.AuthType ?? ""));
            Log.Debug($"Received Http WsBrokerGetAuthInfoResponse(Url: {endpointUrl}) with (SessionId: {sessionId}, OrgName: {orgName}, AuthMethods: [{authMethodsStr}])");
        }

        /// <summary>
        /// Three capabilities are sent on every platform, plus six more when Platform equals
        /// Windows or OSX ignoring case. A "windows" device therefore sends nine and a Linux device
        /// three, and a null Platform matches neither and gets the base three.
        /// </summary>
        private List<string> GetAuthCapabilities()
        {
            var list = new List<string>
                    {
                        "OAUTH",
                        "TOKEN",
                        "DEVICE_VIA_CERTIFICATE",
                    };

            if ("Windows".Equals(_device.Platform, StringComparison.InvariantCultureIgnoreCase)
                || "OSX".Equals(_device.Platform, StringComparison.InvariantCultureIgnoreCase))
            {
                list.AddRange(new List<string> {
                    "SSO_AUTH_PROVIDER",
                    "VIRTUAL_SMART_CARD_CERTIFICATE",
                    "SAML_IAM_AUTH_PROVIDER",
                    "IDC_AUTH_PROVIDER",
                    "LOGIN_TYPE_FIXED_AUTHBLOB",
                    "BROKER_PROTOCOL_V2",
                });
            }

            return list;
        }
    }
}
