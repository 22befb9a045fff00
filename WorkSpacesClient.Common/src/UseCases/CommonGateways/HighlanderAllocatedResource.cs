/*
 * Describes a Highlander connection the broker has allocated, built from values pulled out of the
 * broker reply. The constructor copies the session, host and proxy values as given and marks the
 * protocol as Highlander. It then picks one UDP gateway and one TCP gateway from the supplied
 * list, and requires a public key with both a modulus and an exponent. A missing gateway list or
 * key part is logged and raised as a MissingData client exception. Every property is read-only
 * once construction succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class HighlanderAllocatedResource : BrokerAllocateResourceResponseDto
    {
        public string ConnectionType { get; }
        public string HighlanderSessionId { get; }
        public string CgsId { get; }
        public string CghIp { get; }
        public IEnumerable<string> WebProxyUrls { get; }
        public string GraphicsServerInstanceId { get; }
        public HighlanderGatewayConfiguration UdpGateway { get; }
        public HighlanderGatewayConfiguration TcpGateway { get; }
        public string Modulus { get; }
        public string Exponent { get; }
        public string Expiry { get; }

        public HighlanderAllocatedResource(
            string connectionType,
            string highlanderSessionId, string cgsId, string cghIp,
            IEnumerable<string> webProxyUrls, string graphicsServerInstanceId,
            IEnumerable<HighlanderGatewayConfiguration> gatewayConfigurations,
            DestinationEncryptionPublicKey publicKey, string expiry)
        {
            // This check runs before any property is set, so a null list fails before Single can
            // be called on it.
            if (gatewayConfigurations == null)
            {
                Log.Error("gatewayConfigurations is null");
                throw new WorkspacesClientException(ErrorCode.MissingData, nameof(gatewayConfigurations));
            }

            ConnectionType = connectionType;
            HighlanderSessionId = highlanderSessionId;
            CgsId = cgsId;
            CghIp = cghIp;
            WebProxyUrls = webProxyUrls;
            GraphicsServerInstanceId = graphicsServerInstanceId;
            Protocol = Protocols.Highlander;
            Expiry = expiry;
            // Single throws InvalidOperationException when no entry, or more than one entry, has
            // the wanted type, so the list must hold exactly one UDP and exactly one TCP gateway.
            // When the list is a lazy Select, as in CreateHighlanderResource, each Single runs
            // that projection again.
            UdpGateway = gatewayConfigurations.Single(p => p.GatewayType == HighlanderGatewayType.UDP);
            TcpGateway = gatewayConfigurations.Single(p => p.GatewayType == HighlanderGatewayType.TCP);

            // The key is checked only after the gateways are chosen, so a bad gateway list is
            // reported before a missing key.
            if (publicKey == null)
            {
                Log.Error("publicKey is null");
                throw new WorkspacesClientException(ErrorCode.MissingData, nameof(publicKey));
            }

            Modulus = publicKey.modulus;
            if (Modulus == null)
            {
                Log.Error("Modulus is null");
                throw new WorkspacesClientException(ErrorCode.MissingData, nameof(Modulus));
            }

            Exponent = publicKey.exponent;
            if (Exponent == null)
            {
                Log.Error("Exponent is null");
                throw new WorkspacesClientException(ErrorCode.MissingData, nameof(Exponent));
            }
        }
    }
}
