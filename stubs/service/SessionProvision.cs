// Part of the plain stand-in for the service back-end (see Program.cs): the session-provision
// exchange that the client makes over TLS with the address CONNECT returns. It listens on
// 127.0.0.1 with a certificate it makes itself (CONNECT hands that certificate to the client, which
// checks the server against it), reads the client's XML request and answers with the session's
// target, or with an error for a ticket it did not issue.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public class SessionProvision
    {
        private readonly X509Certificate2 _certificate;
        /// <summary>
        /// Port 0 lets the system choose a free port, which is read back into Port once the
        /// listener has started.
        /// </summary>
        private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
        /// <summary>
        /// Tickets handed out by Issue and not yet presented; Answer removes one on its first use,
        /// so a second use of the same ticket gets the error reply.
        /// </summary>
        private readonly ConcurrentDictionary<string, (User User, Workspace Workspace)> _tickets = new();

        public SessionProvision()
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=" + IPAddress.Loopback, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            // Validity starts a day before now, so a client whose clock runs slightly behind still
            // treats the certificate as current.
            using var made = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            // Exporting to PFX and loading it back gives a certificate whose private key SslStream
            // can use as a server credential, which an ephemeral key from CreateSelfSigned may not
            // provide on every platform.
            _certificate = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
            // The PEM is the DER bytes in base64 between the markers, written with no line breaks.
            CertificatePem = "-----BEGIN CERTIFICATE-----" + Convert.ToBase64String(_certificate.RawData) + "-----END CERTIFICATE-----";
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _ = AcceptAsync();
        }

        public string CertificatePem { get; }

        public int Port { get; }

        /// <summary>
        /// A one-time gateway ticket for this user's session on the workspace.
        /// </summary>
        public string Issue(User user, Workspace workspace)
        {
            var ticket = Guid.NewGuid().ToString("N");
            _tickets[ticket] = (user, workspace);
            return ticket;
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                var client = await _listener.AcceptTcpClientAsync();
                // Each connection is served on its own task, so a slow client does not hold up the
                // accept loop.
                _ = Task.Run(() => ServeAsync(client));
            }
        }

        private async Task ServeAsync(TcpClient client)
        {
            using (client)
            using (var tls = new SslStream(client.GetStream()))
            {
                try
                {
                    // No client certificate is requested, only TLS 1.2 is offered, and revocation
                    // is not checked.
                    await tls.AuthenticateAsServerAsync(_certificate, false, SslProtocols.Tls12, false);
                    var request = new StringBuilder();
                    var buffer = new byte[2048];
                    int read;
                    // Reading stops once the closing pcoip-client tag has arrived or the client
                    // ends the stream; a request without that tag is parsed with whatever was
                    // received.
                    while (!request.ToString().Contains("</pcoip-client>") && (read = await tls.ReadAsync(buffer)) > 0)
                    {
                        request.Append(Encoding.UTF8.GetString(buffer, 0, read));
                    }

                    // A request without a gateway-ticket element yields "", which matches no
                    // issued ticket, so the reply is the error response.
                    var ticket = XDocument.Parse(request.ToString()).Descendants("gateway-ticket").FirstOrDefault()?.Value ?? "";
                    await tls.WriteAsync(Encoding.UTF8.GetBytes(Answer(ticket)));
                }
                catch (Exception e) when (e is IOException or AuthenticationException or XmlException)
                {
                    Console.Error.WriteLine("session provision: " + e.Message);
                }
            }
        }

        private string Answer(string ticket)
        {
            const string head = "<?xml version=\"1.0\" encoding=\"utf-8\"?><pcoip-client version=\"2.1\" revision=\"0\"><session-provision-resp>";
            const string tail = "</session-provision-resp></pcoip-client>";
            if (!_tickets.TryRemove(ticket, out var session))
            {
                return head + "<error-resp><result-str>The gateway ticket is not known.</result-str></error-resp>" + tail;
            }

            // The target is always loopback on port 4172, the sni carries the workspace's
            // ResourceId, and fresh GUIDs fill session-id and connect-tag; user text is
            // HTML-encoded before it goes into the XML.
            var host = IPAddress.Loopback.ToString();
            return head
                + "<result><result-id>SESSION_PROVISION_SUCCESSFUL</result-id>"
                + $"<result-str>Session provisioned for {WebUtility.HtmlEncode(session.User.UserName)}</result-str></result>"
                + $"<target><ip-address>{host}</ip-address><hostname>{host}</hostname><sni>{WebUtility.HtmlEncode(session.Workspace.ResourceId)}</sni>"
                + $"<port>4172</port><session-id>{Guid.NewGuid()}</session-id><connect-tag>{Guid.NewGuid():N}</connect-tag></target>"
                + tail;
        }
    }
}
