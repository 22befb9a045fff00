using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    /// <summary>
    /// Represents parsed DCV session information from broker responses, containing all authentication 
    /// and endpoint details needed to establish secure DCV connections.
    /// 
    /// DATA STRUCTURE:
    /// - DcvSessionId: Unique session identifier for DCV streaming authentication
    /// - AuthBlob: Authentication token for desktop login
    /// - QuicGateway/TcpGateway: DcvGatewayConfiguration objects for connection routing
    /// - Modulus/Exponent: RSA public key components
    /// - ResourceType: Type of resource being provisioned
    /// 
    /// GATEWAY PARSING:
    /// Parses DCV endpoints from broker response:
    /// - QUIC gateway: High-performance UDP-based streaming
    /// - TCP gateway: Reliable TCP-based streaming
    /// - Extracts host, port, path, and gateway token from URLs
    /// 
    /// KEY METHODS:
    /// - MapFrom(): Parses DCV endpoint URLs into gateway configurations
    /// </summary>
    public class DcvAllocatedResource : BrokerAllocateResourceResponseDto
    {
        /// <summary>
        /// WorkSpaces Applications session ID. Unique to the DCV session.
        /// </summary>
        public string DcvSessionId { get; }

        /// <summary>
        /// Service-provided session ID.
        /// </summary>
        public string? WsAppsSessionId { get; }

        /// <summary>
        /// Configuration for the DCV QUIC endpoint.
        ///
        /// Given Highlander responds with a DCVEndpoint structure, this property should be called DcvQuicEndpoint, but to
        /// avoid big changes to the codebase, it's called QuicGateway. The source DCVEndpoint structure should be renamed
        /// to DcvQuicEndpoint in future.
        /// </summary>
        public DcvGatewayConfiguration? QuicGateway { get; }

        /// <summary>
        /// Configuration for the DCV TCP endpoint.
        ///
        /// Given Highlander responds with a DCVEndpoint structure, this property should be called DcvTcpEndpoint, but to
        /// avoid big changes to the codebase, it's called TcpGateway. The source DCVEndpoint structure should be renamed
        /// to DcvTcpEndpoint instead.
        /// </summary>
        public DcvGatewayConfiguration? TcpGateway { get; }

        /// <summary>
        /// Base64 encoded encryption public key used to encrypt user login creds
        /// </summary>
        public string? Modulus { get; }

        /// <summary>
        /// Exponent corresponding to the encryption public key
        /// </summary>
        public string Exponent { get; }

        /// <summary>
        /// Expiry timestamp for the authBlob provided by the broker
        /// </summary>
        public string Expiry { get; }

        /// <summary>
        /// The desktop login type for a resource. The login type should be passed to PCluster in 
        /// the authBlob.
        /// </summary>
        public LoginType LoginType { get; }

        /// <summary>
        /// Authblob retrieved from the WorkSpaces service
        /// </summary>
        public string? AuthBlob { get; }


        /// <summary>
        /// Type of resource to be provisioned at the service
        /// </summary>
        public string ResourceType { get; }

        /// <summary>
        /// Preferred protocol
        /// </summary>
        public string PreferredProtocol { get; }

        /// <summary>
        /// Extended DCV endpoints
        /// </summary>
        public List<ExtendedDCVEndpoint>? ExtendedDCVEndpoints { get; }

        public DcvAllocatedResource([NotNull] AllocateResourceResponse response, string resourceType)
        {
            var dcvSessionId = response.ActionResult.ResultValues.SessionId;
            WsAppsSessionId = response.ActionResult.ResultValues.WsAppsSessionId;
            ResourceType = resourceType;
            ExtendedDCVEndpoints = response.ActionResult.ResultValues.ExtendedDCVEndpoints;

            // Workspace-pool sessions are exempt from the public-key checks below, so Modulus and
            // Exponent may stay null for them.
            bool isSessionTypeWorkspacePool = string.Equals(ResourceType, DcvResourceType.WORKSPACE_POOL.ToString(),
                StringComparison.OrdinalIgnoreCase);

            var publicKey = response.ActionResult.ResultValues.DestinationEncryptionPublicKey;
            var authBlobExpiry = response.ActionResult.ResultValues.authBlobExpiryTime;

            DcvSessionId = dcvSessionId;
            // Protocol comes from the base response type and is always Highlander for this
            // resource.
            Protocol = Protocols.Highlander;;
            Expiry = authBlobExpiry;
            PreferredProtocol = response.ActionResult.ResultValues.PreferredProtocol;
            // When extended endpoints are present, QuicGateway and TcpGateway remain null, and
            // callers must use ExtendedDCVEndpoints instead.
            if (ExtendedDCVEndpoints != null && ExtendedDCVEndpoints.Count > 0)
            {
                Log.Info( "Extended endpoints present; skipping legacy dcvEndpoints parsing.");
            }
            else
            {
                // DCVEndpoints must be non-null here. MapFrom can return null for an endpoint it
                // cannot parse, and the Single calls below would then throw
                // NullReferenceException.
                var tempDcvEndpoints = response.ActionResult.ResultValues.DCVEndpoints.Select(MapFrom).ToList();
                // Single requires exactly one QUIC and exactly one TCP endpoint; none or
                // duplicates throw InvalidOperationException.
                QuicGateway = tempDcvEndpoints.Single(p => p.GatewayType == DcvGatewayType.QUIC);
                TcpGateway =  tempDcvEndpoints.Single(p => p.GatewayType == DcvGatewayType.TCP);
            }

            if (!isSessionTypeWorkspacePool)
            {
                if (publicKey == null)
                {
                    Log.Error("publicKey is null");
                    throw new WorkspacesClientException(ErrorCode.MissingData, "publicKey");
                }
                Modulus = publicKey.modulus;
                if (Modulus == null)
                {
                    Log.Error("Modulus is null");
                    throw new WorkspacesClientException(ErrorCode.MissingData, "Modulus");
                }

                Exponent = publicKey.exponent;
                if (Exponent == null)
                {
                    Log.Error("Exponent is null");
                    throw new WorkspacesClientException(ErrorCode.MissingData, "Exponent");
                }
            }

            // Any login type string not matched below, including null, stays None. Matching is
            // case-sensitive after trimming.
            LoginType = LoginType.None;

            switch (response.ActionResult.ResultValues.LoginType?.Trim())
            {
                case "VIRTUAL_SMART_CARD_CERTIFICATE":
                    LoginType = LoginType.Seamless;
                    break;
                case "FIXED_AUTHBLOB":
                    LoginType = LoginType.ProxyAuthBlob;
                    break;
                case "TOKEN":
                    LoginType = LoginType.Token;
                    break;
            }
            AuthBlob = response.ActionResult.ResultValues.AuthBlob;
        }

        /// <summary>
        /// Returns null on any parse failure, so one bad URL turns into an exception at the Single
        /// calls in the constructor.
        /// </summary>
        private DcvGatewayConfiguration? MapFrom(DCVEndpoint endpoint)
        {
            DcvGatewayType routeType;
            // Any transport value other than "tcp" (case-insensitive) is treated as QUIC. A null
            // transport throws before the try block.
            if (endpoint.transport.ToLower() == "tcp")
            {
                routeType = DcvGatewayType.TCP;
            }
            else
            {
                routeType = DcvGatewayType.QUIC;
            }

            try
            {
                // The URL is expected without a scheme. For example,
                // "gw.host/dcv/x?gatewayToken=abc" gives host "gw.host", path "/dcv/x" and token
                // "abc", while "gw.host" alone gives path "/".
                string[] urlParts = endpoint.url.Split('?');
                string[] host_path = urlParts[0].Split('/', 2);
                string hostname = host_path[0];
                string path = host_path.Length > 1 ? "/" + host_path[1] :  "/";
                // If there is a query without "gatewayToken=", the [1] index throws and the whole
                // endpoint maps to null.
                string? gatewayToken = urlParts.Length > 1 ? urlParts[1].Split("gatewayToken=")[1] : null;
                return new DcvGatewayConfiguration(routeType, hostname, endpoint.port, path, gatewayToken);
            }
            catch (Exception e)
            {
                Log.Error("Exception while parsing DCV endpoints: " + e.Message);
                return null;
            }
        }
    }

    /// <summary>
    /// Properties of an endpoint for DCV session. Both TCP and QUIC gateways share the same base structure,
    /// but can have different path and gateway token, so leave those nullable.
    /// </summary>
    public class DcvGatewayConfiguration
    {
        /// <summary>
        /// No values are checked; path and token are stored as given, and the token is null when
        /// the URL has no query.
        /// </summary>
        public DcvGatewayConfiguration(DcvGatewayType gatewayType, string host, string port, string path, string gatewayToken)
        {
            GatewayType = gatewayType;
            Host = host;
            Port = port;
            Path = path;
            GatewayToken = gatewayToken;
        }
        public DcvGatewayType GatewayType { get; }
        public string Host { get; }
        public string Port { get; }
        public string? Path { get; }
        public string? GatewayToken { get; }
    }
}
