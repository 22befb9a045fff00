/*
 * Sends a PCoIP session provisioning request over TLS 1.2 to a gateway address and returns the
 * reply text. The caller's certificate string is rebuilt into PEM, presented as the client
 * certificate and stored in a field so the validation callback can compare it with the server's
 * certificate. A clean chain is accepted outright. Under policy errors, the server certificate
 * must match the stored one byte for byte, and only chain errors alone, or chain errors plus a
 * name mismatch with the target address in the subject CN or subject alternative name, are then
 * accepted. Each outcome emits metrics, and the reply is read until the closing pcoip-client tag
 * or end of stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.PcoipBroker
{
    public class PcoipTcpClientWorker : IPcoipTcpClientWorker
    {
        /// <summary>
        /// Target address of the current call, read by the validation callback for the name check
        /// and metric dimensions.
        /// </summary>
        private string ipAddress;
        /// <summary>
        /// Certificate of the current call, set before the handshake and cleared in the finally
        /// block.
        /// </summary>
        private X509Certificate2? clientCertificate;

        public async Task<string> ProvisionPcoipSessionAsync(
            string request,
            string sni,
            string ipAddress,
            int port,
            CancellationToken cancellationToken)
        {
            string returnValue = string.Empty;
            // Example: "-----BEGIN CERTIFICATE----- AAA BBB -----END CERTIFICATE-----" loses its
            // markers, is trimmed to "AAA BBB", turns spaces into line breaks ("AAA\nBBB") and is
            // wrapped in markers again on their own lines.
            var pem = sni;
            pem = pem.Replace("-----BEGIN CERTIFICATE-----", "");
            pem = pem.Replace("-----END CERTIFICATE-----", "");
            pem = pem.Trim();
            pem = pem.Replace(" ", "\n");
            pem = "-----BEGIN CERTIFICATE-----\n" + pem + "\n-----END CERTIFICATE-----";
            this.ipAddress = ipAddress;
            var certificate = new X509Certificate2(Encoding.UTF8.GetBytes(pem));
            var certificateCollection = new X509Certificate2Collection { certificate };
            try
            {
                // Set before connecting so the callback invoked during AuthenticateAsClientAsync
                // can see it.
                clientCertificate = certificate;
                // The TcpClient constructor connects synchronously, so connection failures arise
                // here as SocketException.
                using (var client = new TcpClient(ipAddress, port))
                using (var sslStream = new SslStream(client.GetStream(), false, App_CertificateValidation))
                {
                    sslStream.ReadTimeout = Constants.Constants.PcoipSessionProvisionReadTimeoutInMilliSeconds;
                    sslStream.WriteTimeout = Constants.Constants.PcoipSessionProvisionWriteTimeoutInMilliSeconds;
                    // The target host name is the IP string, so name checks compare against the
                    // address, and revocation checking is switched off by the final false. A false
                    // from the callback makes this call throw AuthenticationException, which is
                    // not caught below.
                    await sslStream
                        .AuthenticateAsClientAsync(ipAddress, certificateCollection, SslProtocols.Tls12, false);
#pragma warning disable CA1848
                    Log.Debug($"StreamProtocol: {sslStream.SslProtocol}");
#pragma warning restore CA1848
                    // Synchronous write of the request as UTF-8, bounded by WriteTimeout.
                    sslStream.Write(Encoding.UTF8.GetBytes(request));
                    returnValue = await ReadMessageAsync(sslStream, cancellationToken);
                }
            }
            // SocketException will occur only when IP cannot be retrieved or connection can not be established with SSG.
            catch (SocketException socketException)
            {
                // Only socket failures are mapped to this error code; other exceptions propagate
                // unchanged.
                throw new WorkspacesClientException(socketException, ErrorCode.PcoipSessionProvisionUnableToConnect);
            }
            finally
            {
                // Clear the client certificate reference whether or not the request succeeded.
                clientCertificate = null;
            }

            return returnValue;
        }

        // The following method is invoked by the RemoteCertificateValidationDelegate.
        private bool App_CertificateValidation(
            object sender,
            X509Certificate? certificate,
            X509Chain? chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Stays false, and is returned only when no branch accepts the certificate.
            bool returnValue = false;

            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricName.CertificateValidNoPolicyError, 1,
                            new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricResult.Success,new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                return true;
            }
            // If server sends different certificate that client hasn't generated, we terminate PCoIP session. Because this is
            // not something which is expected. Currently only wsb resources BELLATIA side sends different certificates and it is
            // part of development. Longer term we need to fix it on server side.
            else if (!ClientCertificateMatchesServerCertificate(clientCertificate?.GetRawCertData(), certificate?.GetRawCertData()))
            {
                // Logs which side was missing, since null data on either side also counts as a
                // mismatch.
                if (clientCertificate?.GetRawCertData() == null)
                {
                    Log.Warning("ClientCertificate or its content is null!");
                }

                if (certificate?.GetRawCertData() == null)
                {
                    Log.Warning("ServerCertificate or its content is null!");
                }

                Log.Error("Certificate errors while talking to SSG: Certificate Mismatch!");
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "CertificateMismatchError"), new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricName.CertificateMismatch, 1, 
                    new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                return false;
            }
            else if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors)
            {
                // Reached only when the server certificate equals the stored client certificate,
                // so chain errors alone are accepted.
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricResult.Success,new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricName.CertificateValidWithChainError, 1,new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                return true;
            }
            // This is for IPV6 support from SSG and Workspaces is a hack.
            // This is a known bug in SSG. It will have a fix in future. This condition can be deprecated once all gateways become IPv6
            else if (sslPolicyErrors == (SslPolicyErrors.RemoteCertificateChainErrors | SslPolicyErrors.RemoteCertificateNameMismatch))
            {
                // The certificate is non-null here because the byte-match check above returns
                // false for a null server certificate.
                var serverCertificate = (X509Certificate2) certificate;

                string[]? subject = serverCertificate.Subject.Split(',');

                AsnEncodedData? subjectAlternativeName = default;

                var extensionsEnumerator = serverCertificate.Extensions.GetEnumerator();
                // When several subject alternative name extensions exist, the last one wins.
                while (extensionsEnumerator.MoveNext())
                {
                    var extension = extensionsEnumerator.Current;
                    if (extension.Oid.Value == "2.5.29.17") // Subject alternative name
                    {
                        subjectAlternativeName = new AsnEncodedData(extension.Oid, extension.RawData);
                    }
                }

                foreach (var s in subject)
                {
                    if (s.Contains("CN="))
                    {
                        string extractedIp = s.Split("=")[1];
                        extractedIp ??= string.Empty;
                        // Format(true) renders the subject alternative names as multi-line text,
                        // which is searched for the target address ignoring case.
                        string currentSubjectAlternativeName = subjectAlternativeName?.Format(true) ?? string.Empty;
                        if (extractedIp.Equals(ipAddress, StringComparison.InvariantCultureIgnoreCase)
                            || currentSubjectAlternativeName.Contains(ipAddress, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricResult.Success,new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));
                            return true;
                        }
                    }
                }
            }

            #pragma warning disable CA1848
            // Fallthrough for any other error combination, or a name mismatch whose CN and subject
            // alternative name both lack the address.
            Log.Debug(string.Format("Certificate errors while talking to SSG: {0}", sslPolicyErrors));
            #pragma warning restore CA1848
            Metric.Emit(Operation.SessionProvisionCertificateValidation, MetricResult.Error, new KeyValuePair<Dimension, string>(Dimension.Reason, $"{sslPolicyErrors}"), new KeyValuePair<Dimension, string>(Dimension.TargetGateway, this.ipAddress ?? string.Empty));

            return returnValue;
        }

        /// <summary>
        /// Reads 2048-byte chunks, decodes each as UTF-8 and appends it until the accumulated text
        /// contains the closing tag or a read returns zero. Example: a 3000-byte reply ending in
        /// the tag takes two reads of 2048 and 952 bytes.
        /// </summary>
        private static async Task<string> ReadMessageAsync(SslStream sslStream, CancellationToken cancellationToken)
        {
            var buffer = new byte[2048];
            var messageData = new StringBuilder();
            int bytes = -1;

            do
            {
                // Cancellation is checked before every read, not only inside it.
                cancellationToken.ThrowIfCancellationRequested();
                if (cancellationToken == default)
                {
                    bytes = await sslStream.ReadAsync(buffer, 0, buffer.Length);
                }
                else
                {
                    bytes = await sslStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken);
                }
                
                Decoder decoder = Encoding.UTF8.GetDecoder();
                var chars = new char[decoder.GetCharCount(buffer, 0, bytes)];
                decoder.GetChars(buffer, 0, bytes, chars, 0);
                messageData.Append(chars);
            }
            while (messageData.ToString().IndexOf("</pcoip-client>") == -1 && bytes != 0);

            return messageData.ToString();
        }

        /// <summary>
        /// Returns false when either side is null; otherwise both byte arrays must have equal
        /// length and identical contents.
        /// </summary>
        public static bool ClientCertificateMatchesServerCertificate(byte[]? clientCertificateRawData, byte[]? serverCertificateRawData)
        {
            if (clientCertificateRawData == null || serverCertificateRawData == null)
            {
                return false;
            }

            return serverCertificateRawData.SequenceEqual(clientCertificateRawData);
        }
    }
}
