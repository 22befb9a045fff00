using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.Entity
{

    /// <summary>
    /// Enummerated collection representing disocnnec reasons sent to the broker
    /// by PCoIP Client.
    /// Should always match agent definitions and values
    /// Naming convention matched pre-existing agent convention (Javascript)
    /// </summary>
    public static class ProvisionSessionResultCode
    {
        public const string UNDEFINED = "UNDEFINED"; // typically was left out of JSON

        public const string GENERIC_FAILURE = "GENERIC_FAILURE";

        public const string WORKSPACE_UNREACHABLE = "WORKSPACE_UNREACHABLE";

        public const string WORKSPACE_INOPERABLE = "WORKSPACE_INOPERABLE";

        public const string USER_AUTHENTICATION_FAILED = "USER_AUTHENTICATION_FAILED";

        public const string ANOTHER_SESSION_ALREADY_LAUNCHED = "ANOTHER_SESSION_ALREADY_LAUNCHED";

    }

    /// <summary>
    /// Enummerated collection of result IDs sent to the broker using /disconnect
    /// </summary>
    public enum ProvisionSessionResultId
    {
        /// <summary>
        /// UNSUCCESSFUL is 0 and SUCCESSFUL is 1. Swapping them flips any value stored or sent as a
        /// number.
        /// </summary>
        SESSION_PROVISION_UNSUCCESSFUL,
        SESSION_PROVISION_SUCCESSFUL
    }

    /// <summary>
    /// Common streaming protocols
    /// </summary>
    public enum Protocols
    {
        /// <summary>
        /// PCoIP
        /// </summary>
        Pcoip,

        /// <summary>
        /// Highlander Remote Display Streaming Protocol
        /// </summary>
        Highlander,

        /// <summary>
        /// DCV
        /// </summary>
        DCV
    }

    /// <summary>
    /// Service endpoints available for Highlander in both IPv4 and IPv6 connectivity
    /// </summary>
    public enum EndpointService
    {
        /// <summary>
        /// Member order sets the underlying values, starting with BROKER as 0.
        /// </summary>
        BROKER,
        CLIENT_SERVICE,
        DIAGNOSTICS,
        HEALTH_CHECK,
        EUC_SSO
    }

    /// <summary>
    /// IPv4 is 0 and therefore the default.
    /// </summary>
    public enum DCVEndpointIpVersionType
    {
        /// <summary>
        /// Dual stack IPv4 Legacy Endpoints
        /// </summary>
        IPv4,
        /// <summary>
        /// IPv6 / Dual Stack Mode
        /// </summary>
        IPv6,
    }

    public enum DCVEndpointGatewayType
    {
        NLB,
        AGA
    }


    /// <summary>
    /// LEGACY_IPV4 is 0, so an unset value selects the legacy endpoints.
    /// </summary>
    public enum GenericEndpointType
    {
        /// <summary>
        /// Dual stack IPv4 Legacy Endpoints
        /// </summary>
        LEGACY_IPV4,

        /// <summary>
        /// IPv6 / Dual Stack Mode
        /// </summary>
        DUAL_STACK_IPV6
    }

    /// <summary>
    /// Session authentication mode. For Highlander ...
    /// </summary>
    public enum AuthenticationMode
    {
        WarpDriveAuthentication,
        ReconnectToken
    }

    /// <summary>
    /// Login types supported by Client.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LoginType
    {
        /// <summary>
        /// StringEnumConverter writes the EnumMember value, not the member name. For example,
        /// Username serializes as "USERPASS" and reads back from it.
        /// </summary>
        [EnumMember(Value = "NONE")]
        None,
        [EnumMember(Value = "USERPASS")]
        Username,
        [EnumMember(Value = "SMARTCARD")]
        SmartCard,
        [EnumMember(Value = "SEAMLESS")]
        Seamless,
        [EnumMember(Value = "TOKEN")]
        Token,
        [EnumMember(Value = "PROXYAUTHBLOB")]
        ProxyAuthBlob,
        [EnumMember(Value = "WEBAUTHN")]
        WebAuthn,
        [EnumMember(Value = "BEARERTOKEN")]
        BearerToken,
        [EnumMember(Value = "PASSKEY")]
        Passkey
    }

    public enum HighlanderSessionProtocol
    {
        RTP,
        DCV
    }

    public enum DcvResourceType
    {
        /// <summary>
        /// The values are set explicitly, so reordering keeps them stable. ToString still yields
        /// the member names.
        /// </summary>
        WORKSPACE = 0,
        WORKSPACE_POOL = 1
    }

    public enum HighlanderDcvEndpointTransport
    {
        /// <summary>
        /// Unknown is 0, so an unset transport reads as Unknown.
        /// </summary>
        Unknown,
        TCP,
        QUIC
    }

    public enum DcvTransportType
    {
        /// <summary>
        /// Default is 0 here and in the renderer and decoder enums, so an unset field selects
        /// Default.
        /// </summary>
        Default,
        Quic,
        Quic_Reliable,
        Quic_Unreliable,
        Websocket,
        Http,
    }

    public enum DcvRendererType
    {
        Default,
        Software,
        Hardware,
        Canvas,
        Webgl
    }

    public enum DcvDecoderType
    {
        Default,
        Software
    }
}
