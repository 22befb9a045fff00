/*
 * Models the broker's allocation reply as read by Json.NET. Several properties take nested JSON as
 * a string, and their setters keep the raw text and then parse it into typed properties that are
 * hidden from JSON. Parse failures are logged and leave the typed property unset, except for the
 * public key, whose failure ends deserialization. Extended DCV endpoints are filtered and then
 * converted into ExtendedDCVEndpoint, which compares by value. The remaining classes are plain
 * data shapes for the nested JSON.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.Entity;
using Newtonsoft.Json;
using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using System.Linq;
using System.Globalization;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    /// <summary>
    /// secondaryGatewaysConnectionInformation uses this same type, so secondary gateways
    /// deserialize recursively and can nest further.
    /// </summary>
    public class PcoipGatewayConnectionInformation
    {
        public string gatewayCertificateThumbprint { get; set; }
        public string hostname { get; set; }
        /// <summary>
        /// Typed as object, so whatever JSON arrives here is kept without a fixed shape.
        /// </summary>
        public object clientVariables { get; set; }
        public int port { get; set; }
        public string ticket { get; set; }
        public string ipAddress { get; set; }
        public string ipv6Address { get; set; }
        public List<PcoipGatewayConnectionInformation> secondaryGatewaysConnectionInformation { get; set; }
    }

    /// <summary>
    /// Allocation reply. Several fields arrive as JSON strings holding JSON, and their setters
    /// parse them into typed properties while deserializing.
    /// </summary>
    public class AllocateResourceResult
    {
        /// <summary>
        /// Each setter stores the raw text in its backing field before parsing, so the getter
        /// returns the received string even when parsing fails.
        /// </summary>
        private string _clientCapabilitiesString = null;
        private string _gatewayConnectionInformationString = null;
        private string _dcvEndpointsString = null;
        private string _extendedDcvEndpointsString = null;
        private string _destinationEncryptionPublicKeyString = null;

        [JsonProperty(PropertyName = "clientCapabilities")]
        public string ClientCapabilitiesString
        {
            get => _clientCapabilitiesString;
            // Only this setter stores the text without parsing it, so client capabilities have no
            // typed counterpart.
            set { _clientCapabilitiesString = value; }
        }

        [JsonProperty(PropertyName = "gatewaysConnectionInformation")]
        public string GatewayConnectionInformationString
        {
            get => _gatewayConnectionInformationString;
            set
            {
                // A null value makes Contains throw a NullReferenceException, which the catch
                // below logs, leaving both typed connection properties unset. Contains is a plain
                // substring test, so the key name appearing anywhere in the text selects the PCoIP
                // shape.
                _gatewayConnectionInformationString = value;
                try
                {
                    // The presence of a thumbprint key chooses the PCoIP shape; otherwise the text
                    // must be an array with exactly one item, because Single throws on zero or
                    // several.
                    if (value.Contains("gatewayCertificateThumbprint") == true)
                    {
                        var connInfo = JsonConvert.DeserializeObject<PcoipGatewayConnectionInformation>(value);
                        // Only one of the two typed shapes is assigned per set, and the other is
                        // not cleared.
                        this.PcoipGatewayConnectionInformation = (connInfo);
                    }
                    else
                    {
                        // A JSON null yields a null list, so Single throws and the catch below
                        // handles it.
                        var connInfo = JsonConvert.DeserializeObject<List<HighlanderConnectionInformation>>(value);
                        this.HighlanderConnectionInformation = connInfo.Single();
                    }
                }
                catch (Exception ex)
                {
                    // The error is swallowed, so callers must check both typed connection
                    // properties for null.
                    Log.Debug("Issues deserialising AllocateResource Response: " + ex.Message);
                }
            }
        }

        [JsonProperty(PropertyName = "dcvEndpoints")]
        public string DCVEndpointString
        {
            get => _dcvEndpointsString;
            set
            {
                _dcvEndpointsString = value;
                try
                {
                    // On failure DCVEndpoints keeps its previous value, which is null unless it
                    // was set earlier.
                    DCVEndpoints = JsonConvert.DeserializeObject<List<DCVEndpoint>>(value);
                }
                catch (Exception ex)
                {
                    Log.Debug("Issues deserialising dcv endpoins in AllocateResource Response: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The private setter means this list is filled only through DCVEndpointString during
        /// deserialization.
        /// </summary>
        public List<DCVEndpoint> DCVEndpoints { get; private set; }

        [JsonProperty(PropertyName = "extendedDcvEndpoints")]
        public string ExtendedDCVEndpointsString
        {
            get => _extendedDcvEndpointsString;
            set
            {
                _extendedDcvEndpointsString = value;
                try
                {
                    // If the filter or the projection below throws, this list keeps the parsed
                    // entries, unfiltered when the filter is the step that threw, while
                    // ExtendedDCVEndpoints stays unset.
                    ExtendedDCVEndpointsDto = JsonConvert.DeserializeObject<List<ExtendedDCVEndpointDto>>(value);
                    // Entries with an unknown gateway type, an unknown IP version or a port
                    // outside 0–65535 are dropped. A TCP port is required only for QUIC transport.
                    ExtendedDCVEndpointsDto = ExtendedDCVEndpointsDto.Where(x =>
                        {
                            // Enum.TryParse is case-sensitive here and also accepts numeric
                            // strings, so "1" passes even when no member has that value.
                            bool validGatewayType = Enum.TryParse<DCVEndpointGatewayType>(x.gatewayType, out var gatewayType);
                            bool validIpVersion = Enum.TryParse<DCVEndpointIpVersionType>(x.ipVersion, out var ipVersionType);
                            // A value such as "443" passes, while "70000" or "-1" fails because it
                            // is outside the UInt16 range.
                            bool validPort = UInt16.TryParse(x.port, out var port);
                            bool validTcpPort = true;
                            // A null transport throws here and is logged below, so the typed list
                            // stays unset.
                            if (x.transport.ToUpper(CultureInfo.InvariantCulture) == DcvGatewayType.QUIC.ToString())
                            {
                                // tcpPort is only validated and stays a string. For non-QUIC
                                // transports, any tcpPort text passes through unchecked.
                                validTcpPort = UInt16.TryParse(x.tcpPort, out var tcpPort);
                            }
                            return (validGatewayType && validIpVersion && validPort && validTcpPort);
                        }).ToList();

                    // The Parse calls cannot fail because the filter above has already validated
                    // the same fields.
                    ExtendedDCVEndpoints = (from x in ExtendedDCVEndpointsDto
                                           select new ExtendedDCVEndpoint
                                           {
                                               // transport keeps its received casing even though
                                               // the QUIC test above upper-cased it.
                                               transport = x.transport,
                                               hostname = x.hostname,
                                               gatewayAuthToken = x.gatewayAuthToken ?? " ",//Set gatewayAuthToken to single space, if not preset.
                                               port = UInt16.Parse(x.port, CultureInfo.InvariantCulture),
                                               gatewayType = Enum.Parse<DCVEndpointGatewayType>(x.gatewayType),
                                               ipVersion = Enum.Parse<DCVEndpointIpVersionType>(x.ipVersion),
                                               tcpHostname = x.tcpHostname,
                                               tcpPort = x.tcpPort,
                                               additionalEndpointAttributes = x.additionalEndpointAttributes
                                           }).ToList();
                }
                catch (Exception ex)
                {
                    Log.Debug("Issues deserialising extended DCV endpoints in AllocateResource Response: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// After a successful set, this list matches the filtered DTO list item for item and in the
        /// same order.
        /// </summary>
        public List<ExtendedDCVEndpoint> ExtendedDCVEndpoints { get; private set; }
        public List<ExtendedDCVEndpointDto> ExtendedDCVEndpointsDto { get; private set; }

        /// <summary>
        /// JsonIgnore keeps these derived properties out of JSON reading and writing, so only the
        /// string setters fill them.
        /// </summary>
        [JsonIgnore]
        public PcoipGatewayConnectionInformation PcoipGatewayConnectionInformation { get; private set; }

        [JsonIgnore]
        public HighlanderConnectionInformation HighlanderConnectionInformation { get; private set; }

        [JsonProperty(PropertyName = "destinationEncryptionPublicKey")]
        public string DestinationEncryptionPublicKeyString
        {
            get => _destinationEncryptionPublicKeyString;
            set
            {
                // A null value skips parsing and leaves the key null.
                _destinationEncryptionPublicKeyString = value;

                // This parse is not caught, so malformed key text fails deserialization of the
                // whole reply.
                DestinationEncryptionPublicKey = value == null ? null : JsonConvert.DeserializeObject<DestinationEncryptionPublicKey>(value);
            }
        }

        [JsonIgnore]
        public DestinationEncryptionPublicKey DestinationEncryptionPublicKey { get; private set; }

        /// <summary>
        /// The JsonProperty attribute lets Json.NET fill these private setters, while other code
        /// can only read them.
        /// </summary>
        [JsonProperty(PropertyName = "loginType")]
        public string LoginType { get; private set; }

        [JsonProperty(PropertyName = "authBlob")]
        public string AuthBlob { get; private set; }

        [JsonProperty(PropertyName = "preferredProtocol")]
        public string PreferredProtocol { get; private set; }

        /// <summary>
        /// There is no JsonProperty attribute here, so Json.NET matches the property by name,
        /// ignoring case by default.
        /// </summary>
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "wsAppsSessionId")]
        public string WsAppsSessionId { get; set; }

        public string DestinationIpAddress { get; set; }

        /// <summary>
        /// Nullable, so an absent value can be told apart from zero.
        /// </summary>
        public int? RetryTimeoutSeconds { get; set; }

        public int? RetryTimeSeconds { get; set; }

        public string authBlobExpiryTime { get; set; }
    }

    /// <summary>
    /// The modulus and exponent are kept as the received strings, and their encoding is not
    /// interpreted here.
    /// </summary>
    public class DestinationEncryptionPublicKey
    {
        public string modulus { get; set; }
        public string exponent { get; set; }
    }

    /// <summary>
    /// Filled only from a JSON array with exactly one element, as the
    /// GatewayConnectionInformationString setter requires.
    /// </summary>
    public class HighlanderConnectionInformation
    {
        public string ConnectionType { get; set; }
        public List<HighlanderGateway> Configurations { get; set; }
        public List<string> WebProxyUrls { get; set; }
        public string GraphicsServerInstanceId { get; set; }
    }

    public class DCVEndpoint
    {
        public string transport { get; set; }
        public string url { get; set; }
        public string port { get; set; } // using string type because type is uint32 instead of uint16 as defined in the api.
    }

    public class ExtendedDCVEndpointDto
    {
        public string transport { get; set; }
        public string hostname { get; set; }
        public string gatewayAuthToken { get; set; }
        public string port { get; set; }
        public string gatewayType { get; set; }
        public string ipVersion { get; set; }
        public string tcpHostname { get; set; }
        /// <summary>
        /// Kept as a string in both the DTO and the typed endpoint, since only QUIC entries
        /// validate it.
        /// </summary>
        public string tcpPort { get; set; }
        public DCVAdditionalEndpointAttributes additionalEndpointAttributes { get; set; }
    }

    public class ExtendedDCVEndpoint
    {
        public string transport { get; set; }
        public string hostname { get; set; }
        public string gatewayAuthToken { get; set; }
        public UInt16 port { get; set; }
        public DCVEndpointGatewayType gatewayType { get; set; }
        public DCVEndpointIpVersionType ipVersion { get; set; }
        public string tcpHostname { get; set; }
        public string tcpPort { get; set; }
        public DCVAdditionalEndpointAttributes additionalEndpointAttributes { get; set; }

        /// <summary>
        /// Hashing uses the case-sensitive strings while Equals ignores case, so endpoints that
        /// differ only in case may be equal but hash differently. tcpHostname, tcpPort and the
        /// extra attributes are left out of both.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(transport, hostname, gatewayAuthToken, port, gatewayType, ipVersion);
        }

        public override bool Equals(Object obj)
        {
            // A cast, not a type test, so comparing with another type throws InvalidCastException.
            var other = (ExtendedDCVEndpoint)obj;
            // A null obj passes the cast above, so this check is what returns false for null.
            if (other == null)
            {
                return false;
            }
            // transport is compared with the invariant culture, while hostname and token use the
            // current culture. port is boxed for Object.Equals and matches when both numbers are
            // the same, for example 443 and 443.
            return string.Equals(transport, other.transport, StringComparison.InvariantCultureIgnoreCase)
                && string.Equals(hostname, other.hostname, StringComparison.CurrentCultureIgnoreCase)
                && string.Equals(gatewayAuthToken, other.gatewayAuthToken, StringComparison.CurrentCultureIgnoreCase)
                && Object.Equals(port, other.port)
                && gatewayType == other.gatewayType
                && ipVersion == other.ipVersion;
        }

        public override string ToString()
        {
            // The text leaves out gatewayAuthToken and both TCP fields.
            return $"{nameof(hostname)}: {hostname}, {nameof(transport)}: {transport}, {nameof(port)}: {port}, {nameof(gatewayType)}: {gatewayType}, {nameof(ipVersion)}: {ipVersion}, {nameof(additionalEndpointAttributes)}: {additionalEndpointAttributes}";
        }
    }

    /// <summary>
    /// The items of HighlanderConnectionInformation.Configurations.
    /// </summary>
    public class HighlanderGateway
    {
        public string GatewayType { get; set; }
        public string ClientGatewayLoginName { get; set; }
        public string Credential { get; set; }
        public string Url { get; set; }
    }
}
