// Part of the plain stand-in for the service back-end (see Program.cs): sign-in from trusted devices.
// A registration code whose TrustedDeviceRoot names a root certificate file (PEM; a relative path is
// taken from where the stand-in was started; read on each GetAuthInfo) is offered the device method:
// that root and a fresh nonce. Authenticate takes the nonce the device signed (CMS, with the signer's
// certificate inside) and the device's chain, checks the signature, the nonce and that the signer is a
// client certificate chaining to the root, then leads on to the web sign-in page; until the device
// has passed, that session's sign-in page refuses.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;

namespace ServiceStandIn
{
    public partial class Broker
    {
        /// <summary>
        /// Sessions of trusted-device codes whose device has not passed yet: the nonce to sign, or ""
        /// once an answer to it was refused.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _deviceNonces = new();

        private object DeviceMethod(string sessionId, RegistrationCode registration)
        {
            var nonce = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
            _deviceNonces[sessionId] = nonce;
            var root = X509CertificateLoader.LoadCertificateFromFile(registration.TrustedDeviceRoot);
            return new { AuthType = "CERTIFICATE", MethodType = "DEVICE", Nonce = nonce, Certificates = new[] { root.ExportCertificatePem() } };
        }

        private object AuthenticateDevice(JsonNode body, string baseUrl)
        {
            var sessionId = Text(body?["SessionContext"]?["SessionId"]) ?? "";
            if (!_sessions.TryGetValue(sessionId, out var registration) || !_deviceNonces.TryGetValue(sessionId, out var nonce)
                || nonce == "" || !_deviceNonces.TryUpdate(sessionId, "", nonce) || !DeviceProves(body?["AuthDetails"], nonce, registration.TrustedDeviceRoot))
            {
                return Refused("DEVICE_AUTH_FAILURE", "The device certificate was not accepted.");
            }

            _deviceNonces.TryRemove(sessionId, out _);
            return new { NextAuthMethods = new[] { WebSignIn(baseUrl, sessionId) }, SessionContext = new { SessionId = sessionId } };
        }

        private static bool DeviceProves(JsonNode details, string nonce, string rootFile)
        {
            try
            {
                var cms = new SignedCms();
                cms.Decode(Convert.FromBase64String(Text(details?["Nonce"]) ?? ""));
                cms.CheckSignature(true);
                var signer = cms.SignerInfos[0].Certificate;
                if (signer == null || Encoding.UTF8.GetString(cms.ContentInfo.Content) != nonce)
                {
                    return false;
                }

                using var chain = new X509Chain();
                chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                chain.ChainPolicy.CustomTrustStore.Add(X509CertificateLoader.LoadCertificateFromFile(rootFile));
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.ChainPolicy.ApplicationPolicy.Add(new Oid("1.3.6.1.5.5.7.3.2"));
                chain.ChainPolicy.ExtraStore.AddRange((details?["Certificates"] as JsonArray ?? new JsonArray()).Select(c => X509Certificate2.CreateFromPem(Text(c))).ToArray());
                var built = chain.Build(signer);
                Console.WriteLine($"Device {signer.Subject}: {(built ? "chains to the root" : string.Join(", ", chain.ChainStatus.Select(s => s.StatusInformation)))}");
                return built;
            }
            catch (Exception e) when (e is CryptographicException or FormatException or ArgumentException)
            {
                Console.WriteLine("Device answer refused: " + e.Message);
                return false;
            }
        }
    }
}
