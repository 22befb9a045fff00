/*
 * Turns a HomerunConfig into a streaming session: Connect logs in against the configured broker
 * URL, looks up hosts, picks the first host entry and asks the broker to allocate it, passing the
 * login token to both later calls. The allocation response picks the path: an RTP session protocol
 * without the streaming conduit goes to ConnectRtp, and everything else goes to ConnectDcv. Both
 * paths split the configured username into domain and user, and pick a host key modulus and
 * exponent, falling back to built-in defaults when the response leaves them empty. With
 * ForceAuthblob they build an encrypted auth blob and hand a prepared resource to the router;
 * otherwise they hand the router a summary that carries the plain password. Failures anywhere in
 * Connect are logged and reported as UI status or through the error use case, depending on SkipUI.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase
{
    /// <summary>
    /// Presenter for the connect screen; Ui comes from PresenterBase and may be null, so every UI
    /// call is null-conditional.
    /// </summary>
    public class HighlanderHomerunPresenter : PresenterBase<IHighlanderHomerunPresenterOutput>, IHighlanderHomerunPresenterInput
    {
        private HighlanderHomerunInteractor _highlanderHomerunInteractor;
        private IHighlanderHomerunRouter _router;
        private ISettingsInteractor _settingsInteractor;
        /// <summary>
        /// Set through startUpConfigDto before BeginUseCase runs; while it is null, BeginUseCase
        /// does nothing.
        /// </summary>
        private HomerunConfig _startUpConfigDto;
        private ISessionManagerWithUpdate _sessionManager;
        /// <summary>
        /// Holds the result of the latest Authenticate call and is overwritten on each Connect
        /// before GetHost and AllocateHost read it.
        /// </summary>
        private string _token;
        /// <summary>
        /// Used by both connect paths whenever the allocation response has an empty hostKeyModulus;
        /// it is always paired with DEFAULT_AUTH_BLOB_EXPONENT, never mixed with a key sent by the
        /// host.
        /// </summary>
        private static string DEFAULT_AUTH_BLOB_MODULUS = "qKzmStoK37Js5izWmgVlOiV/VDIogWb/Gldy1epHUg8Ijn8xtDFQ6fGgls3b2obkFZqmdXikV4Jz7Ni0TpsFxwN+Ai6OSoDUW5odHKaX7fQPZUdlP1eg0R5N2vF7J4FhHQunhKADp9yXY45dBPZaHCE26orVD4sazbnaf9yX7B7beA0frcn9NSWWHqLRpMR1UHDjfFLgaNuz0sRHXVd/8RrSZl0MhRhcR+7ks3PXntlc46lFu7u3vJjcXeH7z6PDMyIm8TCSIR/wEI5f9JLa/myF4D5ih80BQT6O2MFBEijf9xjasLlQzgL0E3tDhns8ziuRFJppGt5xQ6LzjhKwft==";
        private static string DEFAULT_AUTH_BLOB_EXPONENT = "AQAB";

        public HomerunConfig startUpConfigDto
        {
            get => _startUpConfigDto;

            set => _startUpConfigDto = value;
        }

        public HighlanderHomerunPresenter(HighlanderHomerunInteractor highlanderHomerunInteractor,
            IHighlanderHomerunRouter router, ISettingsInteractor settingsInteractor, ISessionManagerWithUpdate sessionManager)
        {
            _highlanderHomerunInteractor = highlanderHomerunInteractor;
            _router = router;
            _sessionManager = sessionManager;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// With SkipUI set, this connects at once with no form; otherwise it only passes the config
        /// to the UI and does not connect.
        /// </summary>
        public async Task BeginUseCase()
        {
            if (startUpConfigDto != null)
            {
                if (startUpConfigDto.SkipUI)
                    await Connect(startUpConfigDto).ConfigureAwait(true);
                else
                    Ui?.SetHomerunConfig(startUpConfigDto);
            }
        }

        /// <summary>
        /// A null config throws here, before the try block, so it is not reported through the
        /// status text or error use case like other failures.
        /// </summary>
        public async Task Connect(HomerunConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            try
            {
                // The login endpoint is CsbUrl with "/csb/user/login" appended as plain text,
                // while GetHost and AllocateHost get the bare CsbUrl.
                var authenticationResult = await _highlanderHomerunInteractor.Authenticate(
                    config.CsbUsername,
                    config.CsbPassword,
                    config.CsbUrl + "/csb/user/login").ConfigureAwait(true);

                _token = authenticationResult;

                var hostsResponse = await _highlanderHomerunInteractor.GetHost(
                    config.CsbUrl,
                    _token,
                    config.Hostname,
                    config.HostIP).ConfigureAwait(true);

                // Host groups are flattened and the first HostInfo of the first non-empty group is
                // chosen; an empty result makes First throw, which the catch below reports like
                // any other failure.
                var selectedCghHost = hostsResponse.Hosts.SelectMany(g => g.HostInfo).First();
                if (selectedCghHost != null)
                {
                    var response = await _highlanderHomerunInteractor.AllocateHost(
                                config.CsbUrl,
                                selectedCghHost.Ip,
                                config.ClientVersion,
                                _token,
                                config.UseStreamingConduit).ConfigureAwait(true);

                    // Thanks to short-circuiting, the cast to WSPAllocateResourceResponse runs
                    // only when the streaming conduit is off, so conduit responses always take the
                    // DCV path.
                    var connectHighlander = !config.UseStreamingConduit && ((WSPAllocateResourceResponse) response).SessionProtocol == HighlanderSessionProtocol.RTP;

                    // Clears any error text left on screen by an earlier failed attempt before
                    // routing away.
                    Ui?.SetStatus("");

                    if (connectHighlander)
                    {
                        ConnectRtp(config, response, selectedCghHost);
                    }
                    else
                    {
                        ConnectDcv(config, response, selectedCghHost);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message goes to the error log, while the inner exception and stack trace go
                // to the warning log for diagnosis.
                Log.Error(ex.Message);
                Log.Warning($"Homerun presenter Exception: {ex.Message}\n{ex.InnerException}\n{ex.StackTrace}\n");

                // With no form shown (SkipUI), a status line would not be seen, so the error is
                // routed to the error use case as a custom-code exception instead.
                if (!config.SkipUI)
                {
                    Ui?.SetStatus(ex.Message);
                }
                else
                {
                    _router.NavigateToErrorUseCase(new WorkspacesClientException(ErrorCode.CustomCode, ex.Message).GetErrorContext());
                }
            }
        }

        /// <summary>
        /// Reads the gateway host, auth token, ports, extended endpoints and session id from either
        /// a conduit or a plain allocation response, registers a session, then routes with or
        /// without an auth blob.
        /// </summary>
        private void ConnectDcv(HomerunConfig config, HighlanderAllocateResourceResponse allocateResponse, HighlanderResource selectedCghHost)
        {
            string gatewayHost;
            string gatewayAuthToken;
            string quicPort;
            string tcpPort;

            List<ExtendedDCVEndpoint> extendedDCVEndpoints = new List<ExtendedDCVEndpoint>();
            string sessionId;
            if (config.UseStreamingConduit)
            {
                var streamingResponse = (StreamingConduitAllocateResourceResponse) allocateResponse;
                // The gateway host and token come from the first endpoint, while each port comes
                // from the first endpoint of its protocol; a missing protocol leaves that port
                // null.
                gatewayHost = streamingResponse.Endpoints.First().DnsName;
                gatewayAuthToken = streamingResponse.ConduitAuthToken;
                quicPort = streamingResponse.Endpoints.FirstOrDefault(e => e.ProtocolType == StreamingConduitEndpointProtocol.QUIC)?.Port;
                tcpPort = streamingResponse.Endpoints.FirstOrDefault(e => e.ProtocolType == StreamingConduitEndpointProtocol.WebSocket)?.Port;

                extendedDCVEndpoints = streamingResponse.ExtendedDCVEndpoints;
                
                Log.Debug("Endpoints parsed from WSPAllocateResourceResponse: ");
                foreach (ExtendedDCVEndpoint endpoint in extendedDCVEndpoints)
                {
                    Log.Debug("Endpoint: {endpoint}", endpoint.ToString());
                }
                sessionId = streamingResponse.ConduitId;
            }
            else
            {
                var dcvResponse = (WSPAllocateResourceResponse) allocateResponse;
                gatewayHost = dcvResponse.DcvEndpoints.First().Host;
                gatewayAuthToken = dcvResponse.DcvEndpoints.First().GatewayAuthToken;
                quicPort = dcvResponse.DcvEndpoints.FirstOrDefault(e => e.TransportType == HighlanderDcvEndpointTransport.QUIC)?.Port;
                tcpPort = dcvResponse.DcvEndpoints.FirstOrDefault(e => e.TransportType == HighlanderDcvEndpointTransport.TCP)?.Port;

                extendedDCVEndpoints = dcvResponse.ExtendedDCVEndpoints;
                
                Log.Debug("Endpoints parsed from WSPAllocateResourceResponse: ");
                foreach (ExtendedDCVEndpoint endpoint in extendedDCVEndpoints)
                {
                    Log.Debug("Endpoint: {endpoint}", endpoint.ToString());
                }
                sessionId = dcvResponse.SessionId;
            }
           
            var fullUsername = config.Username.Split('\\');
            var domainName = fullUsername.Length > 1 ? fullUsername[fullUsername.Length - 2] : "";
            var username = fullUsername[fullUsername.Length - 1];
            var modulus = string.IsNullOrEmpty(allocateResponse.hostKeyModulus) ? DEFAULT_AUTH_BLOB_MODULUS : allocateResponse.hostKeyModulus;
            var exponent = string.IsNullOrEmpty(allocateResponse.hostKeyExponent) ? DEFAULT_AUTH_BLOB_EXPONENT : allocateResponse.hostKeyExponent;

            // Only the host name and IP are known here, so the other display fields get the fixed
            // "Homerun_NA" text.
            var workspaceDetails = new ResourceDetails
            {
                WorkSpaceName = selectedCghHost.MachineName,
                ComputeType = "Homerun_NA",
                IpAddress = selectedCghHost.Ip,
                RootVolumeSizeInGiB = "Homerun_NA",
                UserVolumeSizeInGiB = "Homerun_NA",
                RunningMode = "Homerun_NA",
                PendingActions = "Homerun_NA",
                CreationTime = "Homerun_NA"
            };

            // Authorizes a single CONNECT action whose only protocol value is DCV, with ClientIp,
            // ClientMacAddress and Timezone as the client inputs.
            var actionsAuthorized = new List<ActionsAuthorized>
            {
                new ActionsAuthorized
                {
                    ActionType = "CONNECT",
                    ActionClientInput = new List<string>
                        {
                            "ClientIp",
                            "ClientMacAddress",
                            "Timezone"
                        },
                    ActionUserInput = new CommonGateways.WsBroker.GetResources.ActionUserInput
                    {
                        Protocols = new ActionUserInputItem
                        {
                            Type = "ENUM",
                            Values = new List<string>
                            {
                                nameof(Protocols.DCV),
                            }
                        }
                    }
                }
            };

            // The session must be begun first because the next statement reports the resource on
            // CurrentSession; the session is keyed by the allocation's session id and the parsed
            // domain.
            _sessionManager.BeginNewSession(new Session(new RegistrationData("homerun", Regions.Beta, RegistrationType.RegistrationCode), sessionId, domainName), config.AuthProvider);

            _sessionManager.CurrentSession.ResourceAvailable(new StreamableResource(
                "csb",
                workspaceDetails,
                DcvResourceType.WORKSPACE.ToString(),
                WorkspaceState.WORKSPACE_STATE_HEALTHY,
                actionsAuthorized,
                0));

            if (config.ForceAuthblob)
            {
                // One day from now in Unix seconds, passed to the blob builders as both expiry
                // arguments.
                var expirationInSeconds = GetHomeRunAuthBlobExpireTime();
                string authBlob = "";

                if (config.UseSmartCardAuthentication)
                {
                    authBlob = PreparedDcvResource.CreateAuthBlobForSmartcard(
                        null,
                        config.Password.ToSecureString(),
                        modulus,
                        exponent,
                        expirationInSeconds,
                        false,
                        expirationInSeconds);
                }
                else if (config.UseAuthenticationForSeamless)
                {
                    // Each file is encrypted under its own fresh AES key, and that key is wrapped
                    // with the host RSA key; a missing file throws, and because ConnectDcv runs
                    // inside Connect's try block, Connect's catch reports it.
                    var encprivateKeyBlob = ReadFromFileAndEncryptContent(config.PrivateKeyPath, modulus, exponent);
                    var encCertificateBlob = ReadFromFileAndEncryptContent(config.CertificatePath, modulus, exponent);

                    // This expiry is ten minutes ahead in Unix seconds, not the one-day value used
                    // by the other blob types; with 1000 seconds elapsed since the epoch it would
                    // be 1600.
                    TimeSpan timeSpan = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0);
                    int seconds = (int)timeSpan.TotalSeconds + 600;

                    // Invariant culture keeps the number as plain ASCII digits, which
                    // GetCertBlobExpiry encodes byte for byte before encrypting.
                    var encExpiry = GetCertBlobExpiry(Convert.ToString(seconds, CultureInfo.InvariantCulture), modulus, exponent);

                    var cbcc = new CertBlobForSeamless()
                    {
                        privateKey = new CertBlobContentForSeamless()
                        {
                            blob = encprivateKeyBlob.Item1,
                            key = encprivateKeyBlob.Item2
                        },
                        certificate = new CertBlobContentForSeamless()
                        {
                            blob = encCertificateBlob.Item1,
                            key = encCertificateBlob.Item2
                        },
                        Expiry = encExpiry
                    };

                    authBlob = PreparedDcvResource.CreateAuthBlobForSeamless(cbcc);
                }
                else
                {
                    authBlob = PreparedDcvResource.CreateAuthBlobForUsernamePassword(
                        domainName,
                        username,
                        config.Password.ToSecureString(),
                        modulus,
                        exponent,
                        expirationInSeconds,
                        false,
                        expirationInSeconds);
                }
                // The using declaration disposes the resource when ConnectDcv returns, which is
                // right after the router call below.
                using var preparedDcvResource = new PreparedDcvResource(gatewayHost, tcpPort, quicPort, sessionId, domainName, username, authBlob, config.UseSmartCardAuthentication, gatewayAuthToken, extendedDCVEndpoints);
                // Each setting is read separately; when the interactor or its session settings are
                // null, the enum falls back to its default value.
                preparedDcvResource.DCVTransportType = _settingsInteractor?.GetSessionSettings()?.DcvTransportType ?? default;
                preparedDcvResource.DCVRendererType = _settingsInteractor?.GetSessionSettings()?.DcvRendererType ?? default;
                preparedDcvResource.DCVDecoderType = _settingsInteractor?.GetSessionSettings()?.DcvDecoderType ?? default;
                preparedDcvResource.DCVMicrophoneSource = _settingsInteractor?.GetSessionSettings()?.DcvMicrophoneSource ?? default;
                // For WebSocket transport, only the extended endpoints whose transport,
                // upper-cased in the invariant culture, matches the TCP gateway name are kept.
                if(preparedDcvResource.DCVTransportType == DcvTransportType.Websocket){
                    preparedDcvResource.ExtendedDCVEndpoints = preparedDcvResource?.ExtendedDCVEndpoints.Where(endpoint => endpoint.transport.ToUpper(
                        culture: CultureInfo.InvariantCulture) == DcvGatewayType.TCP.ToString()).ToList();
                }
               
                _router.NavigateToDcvStreamingUseCase(preparedDcvResource);
            }
            else
            {
                // The path without an auth blob passes the plain password; ports that are missing
                // or outside the ushort range become null, for example "8443" gives 8443 while
                // "70000" or null gives null.
                var resourceSummary = new DcvResourceSummary
                {
                    CghAddress = $"{selectedCghHost.Ip}:{selectedCghHost.Port}",
                    HighlanderSessionId = sessionId,
                    DcvGatewayHost = gatewayHost,
                    QuicPort = ushort.TryParse(quicPort, out ushort quicPortVal) ? quicPortVal : (ushort?)null,
                    TcpPort = ushort.TryParse(tcpPort, out ushort tcpPortval) ? tcpPortval : (ushort?)null,
                    Username = username,
                    Password = config.Password,
                    Domain = domainName,
                    ConfigFile = config.ConfigFile,
                    SessionId = sessionId
                };
                _router.NavigateToDcvStreaming(resourceSummary);
            }
        }

        /// <summary>
        /// Uses only the first RTP endpoint and its first ICE configuration; an empty list makes
        /// First throw, and Connect's catch reports it.
        /// </summary>
        private void ConnectRtp(HomerunConfig config, HighlanderAllocateResourceResponse response, HighlanderResource selectedCghHost)
        {
            var dcvResponse = (WSPAllocateResourceResponse) response;
            var fullStunUrl = dcvResponse.RtpEndpoints.First().IceConfigurations.First().Url;
            var stunUsername = dcvResponse.RtpEndpoints.First().IceConfigurations.First().Username;
            var stunCredentials = dcvResponse.RtpEndpoints.First().IceConfigurations.First().Credential;
            // The URL is split on colons: "stun:h1:3478?x=y" gives address "h1" and, after cutting
            // at '?', port "3478"; a URL without a port makes the index [2] throw.
            var stunAddress = fullStunUrl.Split(':')[1];
            var stunPort = fullStunUrl.Split(':')[2].Split('?')[0];
            var cgsId = dcvResponse.RtpEndpoints.First().CgsId;
            var index = dcvResponse.RtpEndpoints.First().WebProxyUrls.First().LastIndexOf('/');
            var cgsAddress = dcvResponse.RtpEndpoints.First().WebProxyUrls.First();
            var fullUsername = config.Username.Split('\\');
            var domainName = fullUsername.Length > 1 ? fullUsername[fullUsername.Length - 2] : "";
            var username = fullUsername[fullUsername.Length - 1];
            var sessionId = dcvResponse.SessionId;
            var modulus = string.IsNullOrEmpty(dcvResponse.hostKeyModulus) ? DEFAULT_AUTH_BLOB_MODULUS : dcvResponse.hostKeyModulus;
            var exponent = string.IsNullOrEmpty(dcvResponse.hostKeyExponent) ? DEFAULT_AUTH_BLOB_EXPONENT : dcvResponse.hostKeyExponent;

            if (config.ForceAuthblob)
            {
                var tokenExpirationTimeInSeconds = GetHomeRunAuthBlobExpireTime();
                string authblob = "";

                if (config.UseSmartCardAuthentication)
                {
                    authblob = PreparedHighlanderResource.CreateAuthBlob(
                        (X509Certificate2)null,
                        config.Password.ToSecureString(),
                        modulus,
                        exponent,
                        tokenExpirationTimeInSeconds,
                        false,
                        tokenExpirationTimeInSeconds);
                }
                else
                {
                    authblob = PreparedHighlanderResource.CreateAuthBlob(
                        domainName,
                        username,
                        config.Password.ToSecureString(),
                        modulus,
                        exponent,
                        tokenExpirationTimeInSeconds,
                        false,
                        tokenExpirationTimeInSeconds);
                }

                // Null broker values become empty strings, and the built auth blob is passed as a
                // SecureString; the resource is disposed when ConnectRtp returns.
                using var preparedHighlanderResource = new PreparedHighlanderResource(
                        cgsAddress ?? "", 
                        $"{selectedCghHost.Ip}:{selectedCghHost.Port}",
                        sessionId,
                        stunAddress + ":" + stunPort, 
                        stunCredentials ?? "", 
                        stunUsername ?? "",
                        cgsId ?? "",
                        domainName,
                        username,
                        authblob.ToSecureString(),
                        config.UseSmartCardAuthentication
                       );

                _router.NavigateToHighlanderStreamingUseCase(preparedHighlanderResource);
            }
            else
            {
                // Same fields as the prepared resource, but it carries the plain password instead
                // of an auth blob.
                var selectedResource = new HighlanderResourceSummary
                {
                    CgsAddress = cgsAddress ?? "",
                    CghAddress = $"{selectedCghHost.Ip}:{selectedCghHost.Port}",
                    HighlanderSessionId = sessionId,
                    StunAddress = stunAddress + ":" + stunPort,
                    StunUsername = stunUsername ?? "",
                    StunCredentials = stunCredentials ?? "",
                    CgsId = cgsId ?? "",
                    Username = username,
                    Password = config.Password,
                    Domain = domainName,
                    ConfigFile = config.ConfigFile,
                };
                _router.NavigateToHighlanderStreaming(selectedResource);
            }
        }

        /// <summary>
        /// Adds one day to the current UTC time and returns whole seconds since the Unix epoch,
        /// truncated by the long cast.
        /// </summary>
        private static long GetHomeRunAuthBlobExpireTime()
        {
            var dateTime = DateTime.UtcNow;
            dateTime = dateTime.AddDays(1);

            return (long)(dateTime.Subtract(DateTime.UnixEpoch).TotalSeconds);
        }

        /// <summary>
        /// Only routes to registration; no presenter state is changed.
        /// </summary>
        public void ChangeRegistrationCode()
        {
            _router.NavigateToRegisterUseCase();
        }

        /// <summary>
        /// Returns the base64 AES-CBC ciphertext of the whole file as Item1 and the base64
        /// RSA-OAEP-wrapped AES key as Item2, which map to blob and key in
        /// CertBlobContentForSeamless.
        /// </summary>
        private static Tuple<string, string> ReadFromFileAndEncryptContent(string filePath, string modulus, string exponent)
        {
            AESEncryptionResult encryptionResult = CryptoUtil.EncryptAesCBC(File.ReadAllBytes(filePath), keySize: 256, zeroIV: true);
            string payload = Convert.ToBase64String(encryptionResult.CipherText);
            string aesKey = Convert.ToBase64String(CryptoUtil.EncryptRsaOaepSHA1(plainText: encryptionResult.Key, modulus, exponent));

            return Tuple.Create(payload, aesKey);
        }

        /// <summary>
        /// Uses the same encrypt-then-wrap scheme as ReadFromFileAndEncryptContent, but on the
        /// ASCII bytes of the expiry string, and returns the pair as a ready
        /// CertBlobContentForSeamless.
        /// </summary>
        private CertBlobContentForSeamless GetCertBlobExpiry(string authBlobExpiryTimeInSeconds, string modulus, string exponent)
        {
            AESEncryptionResult encryptionResult = CryptoUtil.EncryptAesCBC(Encoding.ASCII.GetBytes(authBlobExpiryTimeInSeconds), keySize: 256, zeroIV: true);
            string payload = Convert.ToBase64String(encryptionResult.CipherText);
            string aesKey = Convert.ToBase64String(CryptoUtil.EncryptRsaOaepSHA1(plainText: encryptionResult.Key, modulus, exponent));
            return new CertBlobContentForSeamless()
            {
                key = aesKey,
                blob = payload
            };
        }
    }
}
