// Part of the plain stand-in for the service back-end (see Program.cs): the CONNECT answer for a
// workspace that streams with WSP or DCV (both asked for with the protocol HIGHLANDER). A WSP answer
// carries the gateways (a UDP and a TCP relay, the web-socket address of the session) as a JSON list;
// a DCV answer carries its TCP and QUIC endpoints with a gateway token. Both carry the public half of
// a key pair this stand-in makes, with which the client encrypts the credentials it hands the
// streaming library, and the time until which those credentials hold. Nothing listens at these
// addresses: the native stand-ins (stubs/highlander, stubs/macos/Dcv*.cs) take them as given.
using System;
using System.Security.Cryptography;
using System.Text.Json;

namespace ServiceStandIn
{
    public class HighlanderAllocation
    {
        private readonly RSAParameters _publicKey;

        public HighlanderAllocation()
        {
            using var key = RSA.Create(2048);
            _publicKey = key.ExportParameters(false);
        }

        /// <summary>
        /// The answer for an available WSP or DCV workspace, or a refusal when the client asked for
        /// another protocol or, for DCV, is of a version that does not stream it.
        /// </summary>
        public object Connect(Workspace workspace, User user, string host, string protocol, string clientVersion)
        {
            if (protocol != "HIGHLANDER")
            {
                return Broker.Refused("INVALID_INPUT", "This workspace streams with " + workspace.Protocol + ".");
            }

            var dcv = workspace.Protocol == "DCV";
            if (dcv && !(int.TryParse(clientVersion?.Split('.')[0], out var major) && major >= 2))
            {
                return Broker.Refused("OLD_CLIENT_VERSION", "This workspace needs a client that streams DCV.");
            }

            var sessionId = Guid.NewGuid().ToString();
            var publicKey = JsonSerializer.Serialize(new
            {
                modulus = Convert.ToBase64String(_publicKey.Modulus),
                exponent = Convert.ToBase64String(_publicKey.Exponent)
            });
            var expiry = DateTimeOffset.UtcNow.AddHours(12).ToUnixTimeSeconds().ToString();
            object values;
            if (dcv)
            {
                var token = Guid.NewGuid().ToString("N");
                var url = $"{host}/dcv/{workspace.ResourceId}?gatewayToken={token}";
                values = new
                {
                    SessionId = sessionId,
                    dcvEndpoints = JsonSerializer.Serialize(new[]
                    {
                        new { transport = "tcp", url, port = "8443" },
                        new { transport = "quic", url, port = "8443" }
                    }),
                    destinationEncryptionPublicKey = publicKey,
                    authBlobExpiryTime = expiry
                };
            }
            else
            {
                var credential = Guid.NewGuid().ToString("N");
                values = new
                {
                    SessionId = sessionId,
                    DestinationIpAddress = host,
                    gatewaysConnectionInformation = JsonSerializer.Serialize(new[]
                    {
                        new
                        {
                            ConnectionType = "DIRECT",
                            GraphicsServerInstanceId = "gs-" + workspace.ResourceId,
                            WebProxyUrls = new[] { $"wss://{host}/wsp/{sessionId}" },
                            Configurations = new[]
                            {
                                new { GatewayType = "UDP", ClientGatewayLoginName = user.UserName, Credential = credential, Url = $"turn:{host}:3478?transport=udp" },
                                new { GatewayType = "TCP", ClientGatewayLoginName = user.UserName, Credential = credential, Url = $"turn:{host}:443?transport=tcp" }
                            }
                        }
                    }),
                    destinationEncryptionPublicKey = publicKey,
                    authBlobExpiryTime = expiry
                };
            }

            return new { ActionResult = new { ResultType = "SUCCESS_REDIRECT", ResultValues = values } };
        }
    }
}
