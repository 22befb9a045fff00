/*
 * Asks the WorkSpaces broker to connect a resource and turns the reply into an allocation.
 * AllocateResource builds a CONNECT PerformResourceAction request and sends it with default
 * headers through the endpoint fallback helper. It logs the reply and stores any returned session
 * context in the current session. A PENDING_RETRY reply comes back as a retry DTO carrying a
 * delay. A SUCCESS_REDIRECT reply is mapped by the requested protocol to PCoIP targets, a DCV
 * resource or a Highlander resource. Any other outcome throws.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.Utils;
using System.Globalization;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public class WsBrokerAllocateResourceGateway : IAllocateResourceGateway
    {
        private readonly IDevice _device;
        /// <summary>
        /// Sent as the X-Amz-Target header to name the broker operation.
        /// </summary>
        public const string PerformResourceActionAction = "com.amazonaws.wsbrokerservice.WSBrokerService.PerformResourceAction";
        /// <summary>
        /// The wait used when a PENDING_RETRY reply has no RetryTimeSeconds.
        /// </summary>
        public const int AllocateResourceDefaultRetryInSeconds = 15;

        /// <summary>
        /// Its current session receives the session context carried by each validated reply.
        /// </summary>
        private ISessionManager _sessionManager;

        private readonly WsBrokerHelper _brokerHelper;
        private readonly IEndpointFallbackHelper _endpointFallbackHelper;

        public WsBrokerAllocateResourceGateway(IDevice device, WsBrokerHelper brokerHelper, ISessionManager sessionManager, IEndpointFallbackHelper endpointFallbackHelper)
        {
            _device = device;
            _brokerHelper = brokerHelper;
            _sessionManager = sessionManager;
            _endpointFallbackHelper = endpointFallbackHelper;
        }

        /// <summary>
        /// The endpoint list, cancellation token and session context are passed straight through.
        /// The protocol argument, not the reply, decides which kind of allocation is built.
        /// </summary>
        public async Task<BrokerAllocateResourceDto> AllocateResource(string resourceId, Protocols protocol, string resourceType, string timezone, string sessionId,
            string authToken, string expiry, List<(string, GenericEndpointType)> urls, SessionContext sessionContext, CancellationToken cancellationToken)
        {
            // The same id goes in the request log line and the x-peldatra-RequestId header, so
            // both sides of one attempt can be matched.
            var peldatraId = Guid.NewGuid().ToString();
            var request = CreateRequest(peldatraId, resourceId, protocol, resourceType, sessionId, authToken, expiry, sessionContext, timezone);
            var headers = _brokerHelper.GetWSBrokerDefaultHeaders(peldatraId);
            // Added on top of the fresh dictionary the helper returns for this call.
            headers.Add("X-Amz-Target", PerformResourceActionAction);

            // The result is a pair: Item1 is the parsed reply and Item2 is what gets logged as the
            // URL.
            var response = await _endpointFallbackHelper.PostAsyncWithFallback<PerformResourceActionRequest, AllocateResourceResponse>(
                Operation.AllocateResource, EndpointService.BROKER, request, urls, null, headers,
                cancellationToken).ConfigureAwait(false);

            var result = response.Item1;

            // Logging comes before the null check and tolerates a null reply, so an empty answer
            // is still logged.
            LogAllocateResourceResponse(response.Item2, result);
            if (result == null)
            {
                Log.Error("AllocateResource returned no response");
                throw new WorkspacesClientException(ErrorCode.AllocateResourceServerFailure);
            }
            // Validation comes before the retry check, so the session context is stored, and
            // ThrowOnError is called, even for replies that ask for a retry.
            ValidateResponse(result);
            Log.Info("AllocateResource Action successfully performed");
            int retryInSeconds;
            // On PENDING_RETRY no resource is built; the DTO only carries the retry flag and the
            // delay.
            if (ShouldRetry(result, out retryInSeconds))
            {
                return new BrokerAllocateResourceDto
                {
                    ResponseDto = new BrokerAllocateResourceResponseDto(true, retryInSeconds)
                };
            }

            // ShouldRetry has already thrown if ActionResult was null, so only the result type is
            // in question here. Anything other than SUCCESS_REDIRECT is a server failure.
            if (result.ActionResult?.ResultType != "SUCCESS_REDIRECT")
            {
                Log.Error("Allocate resource resulted in " + result.ActionResult.ResultType);
                throw new WorkspacesClientException(ErrorCode.AllocateResourceServerFailure);
            }

            BrokerAllocateResourceResponseDto allocateResponseDto = null;
            if (protocol == Protocols.Pcoip)
            {
                allocateResponseDto = CreatePcoipResource(result);
            }
            else if (protocol == Protocols.Highlander)
            {
                // A Highlander request becomes a DCV resource when the reply lists at least one
                // DCV endpoint. Otherwise the Highlander connection information is used.
                if (responseContainsDCVEndPoints(result)) 
                    allocateResponseDto = CreateDCVResource(result, resourceType);
                else
                    allocateResponseDto = CreateHighlanderResource(result);

            }
            else
            {
                // The protocol name is sanitized before it goes into the exception message.
                throw new ArgumentException($"Protocol: {StringUtils.SanitizeHighlander(protocol.ToString())}");
            }

            return new BrokerAllocateResourceDto
            {
                ResponseDto = allocateResponseDto
            };
        }

        private bool responseContainsDCVEndPoints(AllocateResourceResponse response)
        {
            // Null propagation makes a missing ActionResult, ResultValues or list give a null
            // int?, and null > 0 is false, so missing data counts as having no DCV endpoints.
            return response.ActionResult?.ResultValues?.DCVEndpoints?.Count > 0;
        }


        /// <summary>
        /// Only the result type and the two session ids are logged. A null reply or ActionResult
        /// logs empty content.
        /// </summary>
        private static void LogAllocateResourceResponse(string url, AllocateResourceResponse response)
        {
            var responceContent = new StringBuilder();

            if (response?.ActionResult != null)
            {
                responceContent.Append("ResultType: " + response.ActionResult.ResultType);
                if (response.ActionResult?.ResultValues != null)
                {
                    responceContent.Append(", ResultValues.SessionId: " + response.ActionResult.ResultValues.SessionId);
                    responceContent.Append(", ResultValues.WsAppsSessionId: " + response.ActionResult.ResultValues.WsAppsSessionId);
                }
            }

            Log.Debug($"Received Http AllocateResourceResponse(Url: ${url}) with ({responceContent})");
        }

        /// <summary>
        /// PCoIP requests use the plain client input. Every other protocol uses the V2 input with a
        /// client version and gets the device UUID as ClientDeviceId metadata. The client IP and
        /// MAC fields are fixed constants, whatever the device.
        /// </summary>
        private PerformResourceActionRequest CreateRequest(string peldatraRequestId, string resourceId, Protocols protocol, string resourceType, string sessionId, string authToken, string expiry, SessionContext sessionContext, string timezone)
        {
            ActionClientInput actionClientInput;
            if (protocol == Protocols.Pcoip)
            {
                actionClientInput = new ActionClientInput()
                {
                    ClientIp = "127.0.0.1",
                    ClientMacAddress = "8C:DC:D4:41:45:AD",
                    Timezone = timezone,
                };
            }

            else
            {
                actionClientInput = new ActionClientInputV2()
                {
                    ClientIp = "127.0.0.1",
                    ClientVersion = ClientSupportsDCV() ? "2.0.0.11" : "1.9.8.mainline.18175",
                    ClientMacAddress = "8C:DC:D4:41:45:AD",
                    Timezone = timezone,
                };
            };


            PerformResourceActionRequest request = new PerformResourceActionRequest()
            {
                SessionContext = sessionContext,
                AuthToken = new AuthToken
                {
                    Value = authToken,
                    Expires = expiry
                },
                Action = new PerformResourceAction.Action()
                {
                    ActionType = "CONNECT",
                    ActionClientInput = actionClientInput,
                    ActionUserInput = new ActionUserInput()
                    {
                        Protocol = protocol.ToString(CultureInfo.InvariantCulture).ToUpperInvariant()
                    }
                },
                Resource = new WsBrokerResource()
                {
                    ResourceId = resourceId,
                    ResourceType = resourceType
                },
                Version = "2.1",
                WSPClientMetadata = null
            };

            // PCoIP requests keep WSPClientMetadata null.
            if (protocol != Protocols.Pcoip)
            {
                request.WSPClientMetadata = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("ClientDeviceId", _device.GetDeviceUUID())
                };
            }

            // The session id and the request id are logged together so one attempt can be traced.
            // The protocol text is sanitized first.
            Log.Debug("PerformResourceActionRequest Type: " + request.Action.ActionType + ", Protocol: "
                + StringUtils.SanitizeHighlander(request.Action.ActionUserInput.Protocol) + ", Session-Id: "
                + sessionId + ", Peldatra-id: " + peldatraRequestId);

            return request;
        }

        private bool ClientSupportsDCV()
        {
            // The match is exact and case-sensitive, so only "Windows" and "macOS" get the
            // DCV-capable version.
            return (_device.HostOS == "Windows" || _device.HostOS == "macOS" );
        }

        private void ValidateResponse(AllocateResourceResponse response)
        {
            // The context is stored before ThrowOnError, so it is kept even when that call throws.
            if (response.SessionContext != null)
            {
                _sessionManager.CurrentSession.SetSessionContext(response.SessionContext);
            }

            response.ThrowOnError();
        }

        /// <summary>
        /// retryTime stays 0 unless the result type is PENDING_RETRY. For example, a server value
        /// of 30 gives 30, and a missing value gives 15 and logs an error. In the PENDING_RETRY
        /// case, ResultValues must be present.
        /// </summary>
        private bool ShouldRetry(AllocateResourceResponse response, out int retryTime)
        {
            retryTime = 0;
            // A reply with no ActionResult cannot be classified, so it stops the allocation here.
            if (response.ActionResult == null)
            {
                throw new System.NullReferenceException("AllocateResourceResponse.ActionResult");
            }

            if (response.ActionResult.ResultType == "PENDING_RETRY")
            {
                if (response.ActionResult.ResultValues.RetryTimeSeconds.HasValue)
                {
                    retryTime = response.ActionResult.ResultValues.RetryTimeSeconds.Value;
                }
                else
                {
                    Log.Error("Server did not return response.ActionResult.ResultValues.RetryTimeSeconds");
                    retryTime = AllocateResourceDefaultRetryInSeconds;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The primary gateway comes first, followed by any secondary gateways in reply order. Each
        /// one passes through PcoipTarget's checks, so a single malformed gateway throws
        /// ArgumentException and fails the whole allocation.
        /// </summary>
        private PcoipAllocatedResource CreatePcoipResource(AllocateResourceResponse response)
        {
            var pcoipTargets = new List<PcoipTarget>();

            pcoipTargets.Add(MapFrom(response.ActionResult.ResultValues.PcoipGatewayConnectionInformation));

            if (response.ActionResult.ResultValues.PcoipGatewayConnectionInformation.secondaryGatewaysConnectionInformation != null)
            {
                foreach (var gateway in response.ActionResult.ResultValues.PcoipGatewayConnectionInformation.secondaryGatewaysConnectionInformation)
                {
                    pcoipTargets.Add(MapFrom(gateway));
                }
            }

            if (pcoipTargets.IsNullOrEmpty())
            {
                Log.Error("AllocateResource Error. No targets");
                throw new WorkspacesClientException(ErrorCode.AllocateResourceNoTargets);
            }

            return new PcoipAllocatedResource(pcoipTargets);
        }

        /// <summary>
        /// The graphics server instance id is passed both as cgsId and as graphicsServerInstanceId.
        /// DestinationIpAddress becomes cghIp. The gateway list is a lazy Select, so MapFrom runs
        /// inside the constructor's Single calls.
        /// </summary>
        private HighlanderAllocatedResource CreateHighlanderResource(AllocateResourceResponse response)
        {
            var hss = response.ActionResult.ResultValues.HighlanderConnectionInformation;
            return new HighlanderAllocatedResource(
                hss.ConnectionType, response.ActionResult.ResultValues.SessionId,
                hss.GraphicsServerInstanceId,
                response.ActionResult.ResultValues.DestinationIpAddress,
                hss.WebProxyUrls, hss.GraphicsServerInstanceId,
                hss.Configurations.Select(MapFrom), response.ActionResult.ResultValues.DestinationEncryptionPublicKey, response.ActionResult.ResultValues.authBlobExpiryTime);
        }

        /// <summary>
        /// The whole reply and the resource type are handed to DcvAllocatedResource unchanged.
        /// </summary>
        private DcvAllocatedResource CreateDCVResource([System.Diagnostics.CodeAnalysis.NotNull] AllocateResourceResponse response, string resourceType)
        {
            return new DcvAllocatedResource(response, resourceType);
        }

        /// <summary>
        /// The certificate thumbprint becomes the SNI and the ticket becomes the session id. The
        /// port is formatted invariantly here and parsed back to an int by PcoipTarget.
        /// </summary>
        public PcoipTarget MapFrom(PcoipGatewayConnectionInformation gateway)
        {
            return new PcoipTarget(
                gateway.ipAddress, gateway.ipv6Address, gateway.hostname, gateway.gatewayCertificateThumbprint,
                gateway.port.ToString(CultureInfo.InvariantCulture),
                gateway.ticket);
        }

        public HighlanderGatewayConfiguration MapFrom(HighlanderGateway gateway)
        {
            HighlanderGatewayType type;
            // A gateway counts as TCP if it is declared "TCP" or its URL ends in lowercase "tcp".
            // So a gateway declared "UDP" with a URL ending in "tcp" is treated as TCP, and any
            // other declared type becomes UDP.
            if (gateway.GatewayType == "TCP" || gateway.Url.EndsWith("tcp"))
            {
                type = HighlanderGatewayType.TCP;
            }
            else
            {
                type = HighlanderGatewayType.UDP;
            }
            return new HighlanderGatewayConfiguration(type,
                gateway.ClientGatewayLoginName, gateway.Credential, gateway.Url);
        }
    }
}
