/*
 * Authenticates a client against the broker service and translates between the client's own
 * authentication types and the broker's wire types. Authenticate maps the caller's details into a
 * broker payload and posts it with a per-call request ID and a target header. It then turns the
 * reply into a result holding either a token with session data or the next methods the broker asks
 * for, and throws otherwise. The static MapFrom overloads choose a converter from the runtime type
 * of their argument. Device certificates travel as strings that ToStringList builds and
 * FromStringList parses back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Details;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    /// <summary>
    /// Holds only the three injected collaborators in readonly fields, so one instance keeps no
    /// per-call state between Authenticate calls.
    /// </summary>
    public class WsBrokerAuthenticateGateway : IAuthenticateGateway
    {
        private readonly IHttpClientWorker _httpClientWorker;
        private readonly WsBrokerHelper _brokerHelper;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        /// <summary>
        /// Sent as the X-Amz-Target header, which selects the Authenticate operation on the broker
        /// for the JSON POST.
        /// </summary>
        public const string AuthenticateAction = "com.amazonaws.wsbrokerservice.WSBrokerService.Authenticate";

        public WsBrokerAuthenticateGateway(IHttpClientWorker httpClientWorker, WsBrokerHelper brokerHelper, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _httpClientWorker = httpClientWorker;
            _brokerHelper = brokerHelper;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// The jsessionId is only written to the log and never sent; sessionContext goes into the
        /// request body, and the timeout is passed through unchanged to the fallback post.
        /// </summary>
        public async Task<AuthenticateResultDto> Authenticate(BaseAuthenticationDetails authDetails, string jsessionId, List<(string, GenericEndpointType)> wsBrokerEndpoints, Common.SessionContext sessionContext, uint timeOutInMilliSeconds = Constants.Constants.ApiDefaultTimeoutInMilliSeconds)
        {
            // A null authDetails maps to null, so the request is still sent with no AuthDetails;
            // the log line below uses ?. for that case.
            var wsBrokerAuthDetails = MapFrom(authDetails);

            var authenticateRequest = new AuthenticateRequest
            {
                SessionContext = sessionContext,
                AuthDetails = wsBrokerAuthDetails,
                Version = "2.1"
            };
            AuthenticateResponse authenticateResponse = null;

            // A new GUID per call feeds the default headers and the debug log, so one request can
            // be matched across both.
            var requestGuid = Guid.NewGuid().ToString();
            Log.Debug("Authenticate Request AuthProvider: " + wsBrokerAuthDetails?.AuthProvider + "  Session-Id: " + jsessionId + " Amzn-id: " + requestGuid);
            var headers = this._brokerHelper.GetWSBrokerDefaultHeaders(requestGuid);
            headers.Add("X-Amz-Target", AuthenticateAction);

            // The endpoint list goes to the fallback helper, which returns a tuple: Item1 is the
            // deserialized response and Item2 the URL it came from. The AuthMethodJsonConverter is
            // handed over for deserialization, and the MapFrom dispatch below depends on the
            // WsBrokerAuthMethod subtypes it produces.
            var authenticateResult = await _endpointFallbackHelper.PostAsyncWithFallback<AuthenticateRequest, AuthenticateResponse>(Operation.Authenticate, EndpointService.BROKER, authenticateRequest, wsBrokerEndpoints, new AuthMethodJsonConverter(), headers, default(CancellationToken), timeOutInMilliSeconds).ConfigureAwait(false);

            authenticateResponse = authenticateResult.Item1;
            var url = authenticateResult.Item2;
            Log.Debug("Received Http AuthenticateResponse(Url: " + url + ")");
            // A missing response body is reported as AuthNullResponse, separately from errors the
            // broker reports itself.
            if (authenticateResponse == null)
            {
                Log.Error("Response for the auth call is null");
                throw new WorkspacesClientException(ErrorCode.AuthNullResponse);
            }
            // Broker-reported errors are raised here, before either success branch reads the token
            // or next methods.
            authenticateResponse.ThrowOnError();
            // A token means success, and any next methods and the fallback method are still passed
            // along. AuthBlob keeps only the first blob's value and is null when there are no
            // blobs; the ?. chain yields null for any missing provider info.
            if (authenticateResponse.AuthToken != null)
            {
                return new AuthenticateResultDto()
                {
                    SuccessDetails = new SuccessfulAuthenticationDto()
                    {
                        Value = authenticateResponse.AuthToken.Value,
                        ExpirationTimestamp = authenticateResponse.AuthToken.ExpirationTimestamp,
                        DirectoryId = authenticateResponse.AuthProviderInfo?.DirectoryId,
                        DomainName = authenticateResponse.AuthProviderInfo?.DomainName,
                        AuthBlob = authenticateResponse.AuthProviderInfo?.AuthBlobs?.Any() == true ? authenticateResponse.AuthProviderInfo.AuthBlobs.First().Value : null,
                        SessionContext = authenticateResponse.SessionContext
                    },
                    NextAuthenticationMethods = authenticateResponse.NextAuthMethods?.Select(MapFrom).ToList(),
                    FallbackAuthMethod = authenticateResponse.FallbackAuthMethod
                };
            }
            else if (authenticateResponse.NextAuthMethods != null && authenticateResponse.NextAuthMethods.Any())
            {
                // No token but at least one next method: SuccessDetails stays null and the caller
                // must go on with one of the listed methods.
                return new AuthenticateResultDto()
                {
                    NextAuthenticationMethods = authenticateResponse.NextAuthMethods.Select(MapFrom).ToList(),
                    FallbackAuthMethod = authenticateResponse.FallbackAuthMethod
                };
            }

            // Reached when there is neither a token nor a non-empty NextAuthMethods list; an empty
            // list ends up here just as a null one does.
            Log.Error("Authenticate failed. Result code is null or empty: " + authenticateResponse.Code);
            throw new WorkspacesClientException(ErrorCode.AuthEmptyResultCode);
        }

        /// <summary>
        /// Null maps to null. Each known detail subtype goes to its own overload. Any other subtype
        /// is serialized whole to JSON with its MethodType and AuthType copied, so its data is
        /// still sent.
        /// </summary>
        public static WsBrokerAuthDetails MapFrom(BaseAuthenticationDetails dto)
        {
            if (dto == null)
            {
                return null;
            }

            if (dto is DeviceAuthDetails deviceAuthDetails)
            {
                return MapFrom(deviceAuthDetails);
            }

            if (dto is ReauthenticateAuthenticationDetails reauthenticateAuthenticationDetails)
            {
                return MapFrom(reauthenticateAuthenticationDetails);
            }

            if (dto is ReconnectAuthenticationDetails reconnectAuthenticationDetails)
            {
                return MapFrom(reconnectAuthenticationDetails);
            }

            if (dto is WarpDriveAuthenticationDetails warpDriveAuthenticationDetails)
            {
                return MapFrom(warpDriveAuthenticationDetails);
            }

            if (dto is SSOAuthenticationDetails ssoAuthenticationDetails)
            {
                return MapFrom(ssoAuthenticationDetails);
            }

            return new WsBrokerUnknownAuthenticationDetails() { Json = JsonConvert.SerializeObject(dto), MethodType = dto.MethodType, AuthType = dto.AuthType };
        }
        public static WsBrokerWarpDriveAuthenticationAuthDetails MapFrom(WarpDriveAuthenticationDetails warpDriveAuthenticationDetails)
        {
            return new WsBrokerWarpDriveAuthenticationAuthDetails
            {
                AuthType = warpDriveAuthenticationDetails.AuthType,
                AuthProvider = warpDriveAuthenticationDetails.AuthProvider,
                MethodType = warpDriveAuthenticationDetails.MethodType,
                Token = warpDriveAuthenticationDetails.Token
            };
        }
        /// <summary>
        /// The SSO wire type also carries State and the PKCE code verifier, copied across
        /// unchanged.
        /// </summary>
        public static WsBrokerSSOAuthenticationAuthDetails MapFrom(SSOAuthenticationDetails ssoAuthenticationDetails)
        {
            return new WsBrokerSSOAuthenticationAuthDetails
            {
                AuthType = ssoAuthenticationDetails.AuthType,
                AuthProvider = ssoAuthenticationDetails.AuthProvider,
                MethodType = ssoAuthenticationDetails.MethodType,
                Token = ssoAuthenticationDetails.Token,
                State = ssoAuthenticationDetails.State,
                PKCECodeVerifier = ssoAuthenticationDetails.PkceCodeVerifier
            };
        }

        /// <summary>
        /// Reconnect details carry username, password and token, and no AuthProvider.
        /// </summary>
        public static WsBrokerReconnectAuthDetails MapFrom(ReconnectAuthenticationDetails reconnectAuthenticationDetails)
        {
            return new WsBrokerReconnectAuthDetails
            {
                AuthType = reconnectAuthenticationDetails.AuthType,
                MethodType = reconnectAuthenticationDetails.MethodType,
                Password = reconnectAuthenticationDetails.Password,
                Username = reconnectAuthenticationDetails.Username,
                Token = reconnectAuthenticationDetails.Token
            };
        }

        public static WsBrokerReauthenticateAuthDetails MapFrom(ReauthenticateAuthenticationDetails reauthenticateAuthenticationDetails)
        {
            return new WsBrokerReauthenticateAuthDetails
            {
                AuthType = reauthenticateAuthenticationDetails.AuthType,
                MethodType = reauthenticateAuthenticationDetails.MethodType,
                Token = reauthenticateAuthenticationDetails.Token
            };
        }

        /// <summary>
        /// ToStringList enumerates Certificates, so it must not be null here.
        /// </summary>
        public static WsBrokerDeviceAuthenticationAuthDetails MapFrom(DeviceAuthDetails deviceAuthDetails)
        {
            return new WsBrokerDeviceAuthenticationAuthDetails
            {
                AuthType = deviceAuthDetails.AuthType,
                MethodType = deviceAuthDetails.MethodType,
                Certificates = ToStringList(deviceAuthDetails.Certificates),
                Nonce = deviceAuthDetails.Nonce
            };
        }

        /// <summary>
        /// Null input gives an empty sequence. Select is lazy, so the per-item mapping and any
        /// NotImplementedException it throws happen only when the caller enumerates.
        /// </summary>
        public static IEnumerable<BaseAuthenticationMethod> MapFrom(IEnumerable<WsBrokerAuthMethod> foundAuthMethods)
        {
            if (foundAuthMethods == null)
            {
                return Enumerable.Empty<BaseAuthenticationMethod>();
            }
            return foundAuthMethods.Select(MapFrom);
        }

        /// <summary>
        /// A null element maps to null. Only the six broker subtypes tested below are handled; any
        /// other subtype throws.
        /// </summary>
        public static BaseAuthenticationMethod MapFrom(WsBrokerAuthMethod foundAuthMethod)
        {
            if (foundAuthMethod == null)
            {
                return null;
            }

            if (foundAuthMethod is WsBrokerSSOAuthMethod ssoAuthMethod)
            {
                return MapFrom(ssoAuthMethod);
            }

            if (foundAuthMethod is WsBrokerWarpDriveAuthMethod warpDriveAuthMethod)
            {
                return MapFrom(warpDriveAuthMethod);
            }

            if (foundAuthMethod is WsBrokerDeviceAuthenticationAuthMethod deviceAuthMethod)
            {
                return MapFrom(deviceAuthMethod);
            }

            if (foundAuthMethod is WsBrokerReconnectAuthMethod reconnectAuthMethod)
            {
                return MapFrom(reconnectAuthMethod);
            }

            if (foundAuthMethod is WsBrokerReauthenticateAuthMethod reauthenticateAuthMethod)
            {
                return MapFrom(reauthenticateAuthMethod);
            }

            if (foundAuthMethod is WsBrokerUnknownAuthenticationMethod unknownAuthMethod)
            {
                return MapFrom(unknownAuthMethod);
            }

            // This should never happen!
            throw new NotImplementedException();
        }

        /// <summary>
        /// The broker's reauthenticate method carries nothing that is copied; a fresh empty method
        /// is returned and the argument is not read.
        /// </summary>
        public static ReauthenticateAuthenticationMethod MapFrom(WsBrokerReauthenticateAuthMethod wsBrokerReauthenticateAuthMethod)
        {
            return new ReauthenticateAuthenticationMethod();
        }

        /// <summary>
        /// Like the reauthenticate case, the argument is ignored and an empty method is returned.
        /// </summary>
        public static ReconnectAuthenticationMethod MapFrom(WsBrokerReconnectAuthMethod wsBrokerReconnectAuthMethod)
        {
            return new ReconnectAuthenticationMethod();
        }

        /// <summary>
        /// CaptureCreds is computed by a call on the broker method, not copied from a field.
        /// </summary>
        private static WarpDriveAuthenticationMethod MapFrom(WsBrokerWarpDriveAuthMethod method)
        {
            return new WarpDriveAuthenticationMethod()
            {
                Url = method.Url,
                Username = method.Username,
                AuthProvider = method.AuthProvider,
                CaptureCreds = method.CaptureCreds()
            };
        }

        private static SSOAuthenticationMethod MapFrom(WsBrokerSSOAuthMethod method)
        {
            return new SSOAuthenticationMethod()
            {
                Url = method.Url,
                State = method.State,
                AuthProvider = method.AuthProvider
            };
        }

        /// <summary>
        /// FromStringList returns null when any certificate fails to parse, so Certificates can be
        /// null on the result.
        /// </summary>
        private static DeviceAuthenticationMethod MapFrom(WsBrokerDeviceAuthenticationAuthMethod method)
        {
            return new DeviceAuthenticationMethod()
            {
                Certificates = FromStringList(method.Certificates),
                Nonce = method.Nonce
            };
        }

        private static UnknownAuthenticationMethod MapFrom(WsBrokerUnknownAuthenticationMethod method)
        {
            return new UnknownAuthenticationMethod(method.Json, method.MethodType, method.AuthType);
        }

        /// <summary>
        /// Each certificate's DER bytes are Base64-encoded on one line and wrapped in BEGIN and END
        /// markers with no line breaks. One certificate gives "-----BEGIN
        /// CERTIFICATE-----&lt;base64&gt;-----END CERTIFICATE-----", and two certificates give two
        /// list entries.
        /// </summary>
        private static List<string> ToStringList(IEnumerable<X509Certificate2> certs)
        {
            var result = new List<string>();
            var certificate = new StringBuilder();

            foreach (var cert in certs)
            {
                certificate.Append("-----BEGIN CERTIFICATE-----");
                certificate.Append(Convert.ToBase64String(cert.Export(X509ContentType.Cert), Base64FormattingOptions.None));
                certificate.Append("-----END CERTIFICATE-----");

                result.Add(certificate.ToString());
                // The builder is reused, so it must be cleared or the next entry would include the
                // previous certificate.
                certificate.Clear();
            }

            return result;
        }

        /// <summary>
        /// Each string is converted to UTF-8 bytes and loaded as a certificate. One
        /// CryptographicException from any entry throws away the whole list and returns null rather
        /// than a partial list. A null input makes Select throw ArgumentNullException, which is not
        /// caught here.
        /// </summary>
        private static IEnumerable<X509Certificate2> FromStringList(IEnumerable<string> certificates)
        {
            var result = new List<X509Certificate2>();
                
            try
            {
                result.AddRange(certificates.Select(certificate => new X509Certificate2(Encoding.UTF8.GetBytes(certificate))));
            }
            catch(System.Security.Cryptography.CryptographicException e)
            {
                Log.Error("Exception occured while parsing certificates: {0}", e);
                return null;
            }
            return result;
            

        }
    }
}
