/*
 * Builds the connection description for a DCV session: gateway hosts, ports and paths, session
 * ids, user identity and an auth blob string. Most constructors first copy gateway and session
 * data from a DcvAllocatedResource through UpdateResourceInfoFromAllocatedResource, then choose
 * how the auth blob is formed. Depending on the case, the blob holds encrypted credentials, a
 * broker-supplied blob passed through, a token or reconnect JSON, a seamless certificate blob, or
 * an empty JSON object. Credential JSON goes through CryptoUtil.EncryptAesCBC, and the resulting
 * key goes through CryptoUtil.EncryptRsaOaepSHA1 with the resource's modulus and exponent.
 * Blob-building failures inside constructors are logged and rethrown as WorkspacesClientException
 * with NotAuthenticated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.Entity
{
    /// <summary>A prepared DCV resource.</summary>
    public class PreparedDcvResource : IDisposable
    {
        /// <summary> Gets the session id.</summary>
        /// <value>The session id.</value>
        public string SessionId { get; private set; }

        /// <summary> Gets the apps session id.</summary>
        /// <value>The apps session id.</value>
        public string WsAppsSessionId { get; private set; }

        /// <summary> Gets the domain.</summary>
        /// <value>The domain.</value>
        public string Domain { get; private set; }

        /// <summary> Gets the username.</summary>
        /// <value>The username.</value>
        public string Username { get; private set; }

        /// <summary> Gets or sets the authentication BLOB.</summary>
        /// <value>The authentication BLOB.</value>
        public string AuthBlob { get; set; }

        /// <summary> Gets or sets the tcp port.</summary>
        /// <value>The tcp port.</value>
        public ushort? TcpPort { get; set; }

        /// <summary> Gets or sets the quic port.</summary>
        /// <value>The quic port.</value>
        public ushort? QuicPort { get; set; }

        /// <summary>
        /// Every constructor leaves this non-null by falling back to an empty list, and ToString
        /// relies on its Count.
        /// </summary>
        public List<ExtendedDCVEndpoint> ExtendedDCVEndpoints { get; set;  }

        /// <summary>
        /// Set only by UpdateResourceInfoFromAllocatedResource when both gateways are present, or
        /// by the explicit-host constructor; otherwise it stays null.
        /// </summary>
        public string GatewayToken { get; private set;  }

        /// <summary> Gets or sets the DCV quic gateway host.</summary>
        /// <value>The DCV quic gateway host.</value>
        public string DcvQuicGatewayHost { get; set; }

        /// <summary> Gets or sets the DCV TCP gateway host.</summary>
        /// <value>The DCV TCP gateway host.</value>
        public string DcvTcpGatewayHost { get; set; }

        /// <summary>  Gets or sets the DCV Quic gateway path. Could be "/"</summary>
        /// <value> The DCV Quic gateway path.</value>
        public string DCVQuicGatewayPath{ get; set; }

        /// <summary>  Gets or sets the DCV TCP gateway path. Could be "/"</summary>
        /// <value> The DCV TCP gateway path.</value>
        public string DCVTcpGatewayPath { get; set; }
        /// <summary>Gets or sets the type of the DCV transport.</summary>
        /// <value>The type of the DCV transport.</value>
        public DcvTransportType DCVTransportType { get; set; }

        /// <summary>Gets or sets the type of the DCV renderer.</summary>
        /// <value>The type of the DCV renderer.</value>
        public DcvRendererType DCVRendererType { get; set; }

        /// <summary>Gets or sets the type of the DCV decoder.</summary>
        /// <value>The type of the DCV decoder.</value>
        public DcvDecoderType DCVDecoderType { get; set; }

        /// <summary>Gets the login type.</summary>
        /// <value>The login type.</value>
        public LoginType HomerunLoginType { get; private set; } = LoginType.Username;

        /// <summary>
        /// Set only by the single-argument constructor, and only when the resource type string
        /// parses. Otherwise it keeps the enum's default value.
        /// </summary>
        public DcvResourceType ResourceType { get; private set; }

        public string DCVMicrophoneSource { get; set; }

        /// <summary>
        /// Assigned only by the explicit-host constructor; the other constructors leave it null.
        /// </summary>
        public ProxySettings ProxySettings { get; set; }

        /// <summary>Initializes a new instance of the PreparedDcvResource class.</summary>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="WorkspacesClientException">
        /// Thrown when a Workspaces Client error condition occurs.
        /// </exception>
        /// <param name="allocatedResource">The allocated resource.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="isRememberMeEnabled">Remember me setting enabled</param>
        /// <param name="expirationTimestamp">Expiration timestamp</param>
        public PreparedDcvResource([NotNull] DcvAllocatedResource allocatedResource,
                                    string domain,
                                    string username,
                                    SecureString password,
                                    bool isRememberMeEnabled,
                                    string expirationTimestamp)
        {
            Log.Info("Preparing DCV resource");

            // Gateway and session data are copied before the blob is built. Any exception raised
            // later still aborts construction.
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            username = GetUserNameWithoutDomain(domain, username);
            Domain = domain;
            Username = username;

            try
            {
                //Expiration timestamp can be a different value to authBlobExpiryTime
                long expirationTimestampInSeconds = ParseEpochTimeMsToEpochTimeS(expirationTimestamp);
                // Expiry is already in seconds, while expirationTimestamp is in milliseconds and
                // converted; for example, "90000" becomes 90. CreateAuthBlobInternal later picks
                // one of the two based on isRememberMeEnabled.
                long authBlobExpiryTimeInSeconds = long.Parse(allocatedResource.Expiry, CultureInfo.InvariantCulture);

                AuthBlob = CreateAuthBlobForUsernamePassword(
                      domain
                    , username
                    , password
                    , allocatedResource.Modulus
                    , allocatedResource.Exponent
                    , authBlobExpiryTimeInSeconds
                    , isRememberMeEnabled
                    , expirationTimestampInSeconds);

                Log.Info("Created DCV AuthBlob");
            }
            catch (Exception e)
            {
                Log.Error("AuthBlob creation failed to complete. " + e.Message+" : "+ e.StackTrace);
                // Parse errors in either timestamp and encryption errors all surface as
                // NotAuthenticated, wrapping the original exception.
                throw new WorkspacesClientException(e, ErrorCode.NotAuthenticated);
            }
        }

        public static string GetUserNameWithoutDomain(string domain, string username)
        {
            if (!string.IsNullOrWhiteSpace(username))
            {
                string fqdnFormatDomain = $"@{domain}";

                // The suffix match is case-sensitive, so "user@DOM" does not match domain "dom".
                bool isFqdnFormat = username.EndsWith(fqdnFormatDomain, StringComparison.InvariantCulture);
                bool isNetbiosFormat = username.Contains("\\", StringComparison.InvariantCulture);

                if (isFqdnFormat && isNetbiosFormat)
                {
                    //In some cases username may be provided in combined NETBIOS+FQDN format: DOMAIN\username@domain
                    username = username.Substring(0, username.Length - fqdnFormatDomain.Length).Split('\\').Last();
                    Log.Info("Extracted username from combined NETBIOS+FQDN format");
                }
                else if (isFqdnFormat)
                {
                    username = username.Substring(0, username.Length - fqdnFormatDomain.Length);
                    Log.Info("Extracted username from FQDN format");
                }
                else if (isNetbiosFormat)
                {
                    // Only the last segment is kept, so "a\b\c" becomes "c".
                    username = username.Split('\\').Last();
                    Log.Info("Extracted username from NETBIOS format");
                }
            }
            return username;
        }

        /// <summary>Initializes a new instance of the PreparedDcvResource class.</summary>
        /// <param name="allocatedResource">The allocated resource.</param>
        public PreparedDcvResource(DcvAllocatedResource allocatedResource)
        {
            if (allocatedResource == null)
            {
                throw new ArgumentNullException(nameof(allocatedResource));
            }
            
            // A null or unknown string leaves ResourceType at its default. Enum.TryParse is
            // case-sensitive here and also accepts numeric strings.
            if (Enum.TryParse(allocatedResource.ResourceType, out DcvResourceType dcvResourceType))
            {
                ResourceType = dcvResourceType;
            }
            Log.Info("Preparing DCV resource");

            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            try
            {
                // The pool check comes before any login-type check, so pool resources always pass
                // the broker blob through whatever their login type. Any login type not listed
                // below, such as SmartCard, gets the JSON text "{}".
                if (DcvResourceType.WORKSPACE_POOL == ResourceType)
                {
                    AuthBlob = allocatedResource.AuthBlob;
                    Log.Info("Created DCV AuthBlob for Workspace pools");
                }
                else if (allocatedResource.LoginType == LoginType.ProxyAuthBlob)
                {
                    AuthBlob = allocatedResource.AuthBlob;
                    Log.Info("Created DCV AuthBlob for ProxyAuthBlob");
                }
                else if (allocatedResource.LoginType == LoginType.Token)
                {
                    // The token blob carries only loginType; every other AuthBlob field is
                    // serialized as null.
                    AuthBlob = CreateAuthblobForToken();
                    Log.Info("Created DCV AuthBlob for Token logon");
                }
                else if (allocatedResource.LoginType == LoginType.Username)
                {
                    // This login type passes on the blob supplied by the broker.
                    AuthBlob = allocatedResource.AuthBlob;
                    Log.Info("Using AuthBlob from Broker");
                }
                else if (allocatedResource.LoginType == LoginType.Seamless)
                {
                    // Expiry is passed as the raw string here, and is encrypted only if the
                    // broker's blob lacks an expiry of its own.
                    AuthBlob = CreateAuthBlobForSeamless(allocatedResource.Modulus, allocatedResource.Exponent, allocatedResource.Expiry, allocatedResource.AuthBlob);
                    Log.Info("Created DCV AuthBlob for Seamless logon");
                }
                else
                {
                    //Smartcard login - Will be built on connection
                    AuthBlob = JsonConvert.SerializeObject(new { });
                    Log.Info("Created DCV AuthBlob for smartcard logon");
                }

            }
            catch (Exception e)
            {
                Log.Error("AuthBlob creation failed to complete. " + e.Message + " : " + e.StackTrace);
                throw new WorkspacesClientException(e, ErrorCode.NotAuthenticated);
            }
        }

        /// <summary>Initializes a new instance of the PreparedDcvResource class.</summary>
        /// <exception cref="ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <param name="existingResource">The existing resource.</param>
        /// <param name="allocatedResource">The allocated resource.</param>
        public PreparedDcvResource(PreparedDcvResource existingResource, DcvAllocatedResource allocatedResource)
        {
            // Both null checks run before any state is set. Gateway data, including GatewayToken,
            // comes from the new allocation, while identity and blob are reused.
            if (allocatedResource == null)
            {
                throw new ArgumentNullException(nameof(allocatedResource));
            }
            if (existingResource == null)
            {
                throw new ArgumentNullException(nameof(existingResource));
            }

            // Take all the servers from AllocateResource
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            // Authenticate sets them to null, so we use the ones from the first connection attempt.
            Domain = existingResource.Domain;
            Username = existingResource.Username;
            AuthBlob = existingResource.AuthBlob; //use authblob  from first connection attempt
        }

        public PreparedDcvResource(DcvAllocatedResource allocatedResource, string reconnectToken)
        {
            if (allocatedResource == null)
            {
                throw new ArgumentNullException(nameof(allocatedResource));
            }

            // Take all the servers from AllocateResource
            UpdateResourceInfoFromAllocatedResource(allocatedResource);


            // The reconnect blob holds only the token and the two "." fields. Domain and Username
            // stay null in this constructor.
            AuthBlobForReconnect authBlobForReconnect = new AuthBlobForReconnect();
            authBlobForReconnect.reconnectToken = reconnectToken;
            authBlobForReconnect.highlanderPCACert = ".";
            authBlobForReconnect.highlanderPCACRL = ".";

            try
            {
                AuthBlob = JsonConvert.SerializeObject(authBlobForReconnect);
                Log.Info("Created DCV AuthBlob with reconnectToken");
            }
            catch (Exception e)
            {
                Log.Error("AuthBlob creation failed to complete. " + e.Message + " : " + e.StackTrace);
                throw new WorkspacesClientException(e, ErrorCode.NotAuthenticated);
            }
        }

        /// <summary>
        /// Does not call UpdateResourceInfoFromAllocatedResource. One host serves both QUIC and
        /// TCP, the paths and WsAppsSessionId stay null, and this is the only constructor that sets
        /// HomerunLoginType and ProxySettings.
        /// </summary>
        public PreparedDcvResource(
              string dcvGatewayHost
            , string tcpPort
            , string quicPort
            , string highlanderSessionId
            , string domain
            , string username
            , string authBlob
            , bool isSmartCardUsedInAuthblob
            , string gatewayToken
            , List<ExtendedDCVEndpoint> extendedDCVEndpoints)
        {
            DcvQuicGatewayHost = dcvGatewayHost;
            DcvTcpGatewayHost = dcvGatewayHost;
            // An empty, non-numeric or too-large port gives null; for example, "70000" exceeds
            // ushort's limit of 65535.
            TcpPort = ushort.TryParse(tcpPort, out ushort tmpTcpPort) ? tmpTcpPort : (ushort?)null;
            QuicPort = ushort.TryParse(quicPort, out ushort tmpQuicPort) ? tmpQuicPort : (ushort?)null;
            SessionId = highlanderSessionId;
            Domain = domain;
            Username = username;
            AuthBlob = authBlob;
            // Only two outcomes are possible here: SmartCard when the flag is set, and Username
            // otherwise.
            HomerunLoginType = isSmartCardUsedInAuthblob ? LoginType.SmartCard : LoginType.Username;
            GatewayToken = gatewayToken;
            ExtendedDCVEndpoints = extendedDCVEndpoints ?? new List<ExtendedDCVEndpoint>();
            ProxySettings = new ProxySettings();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void UpdateResourceInfoFromAllocatedResource(DcvAllocatedResource allocatedResource)
        {
            SessionId = allocatedResource.DcvSessionId;
            WsAppsSessionId = allocatedResource.WsAppsSessionId;
            // This runs before the gateway check, so session ids and endpoints are copied even
            // when a gateway is missing.
            ExtendedDCVEndpoints = allocatedResource.ExtendedDCVEndpoints ?? new List<ExtendedDCVEndpoint>();

            // Hosts, paths, ports and the token change only when both gateways are present.
            // Otherwise they keep their earlier values, which in a new instance are null.
            if  ( allocatedResource.QuicGateway != null&& allocatedResource.TcpGateway != null)
            {
                DcvQuicGatewayHost = allocatedResource.QuicGateway.Host;
                DcvTcpGatewayHost = allocatedResource.TcpGateway.Host;
                // A gateway without a path falls back to "/".
                DCVQuicGatewayPath = allocatedResource.QuicGateway?.Path ?? "/";
                DCVTcpGatewayPath = allocatedResource.TcpGateway?.Path ?? "/";
                // "8443" gives 8443, while a missing or "abc" port gives null rather than
                // throwing.
                TcpPort = ushort.TryParse(allocatedResource.TcpGateway?.Port, out ushort tmpTcpPort)
                    ? tmpTcpPort
                    : (ushort?)null;

                QuicPort = ushort.TryParse(allocatedResource.QuicGateway?.Port, out ushort tmpQuicPort)
                    ? tmpQuicPort
                    : (ushort?)null;

                // The QUIC gateway's token wins; TCP's is used only if QUIC's is null, and "" if
                // both are null.
                GatewayToken = allocatedResource.QuicGateway?.GatewayToken ?? allocatedResource.TcpGateway?.GatewayToken ?? "";
            }
        }

        /// <summary>
        /// Returns WsAppsSessionId only when the endpoint has a non-blank routingPath and
        /// WsAppsSessionId itself is non-blank; a null endpoint falls to SessionId. So an endpoint
        /// that IsPulsarEndpoint reports as true still gets SessionId when WsAppsSessionId is
        /// blank.
        /// </summary>
        public string SelectSessionIdFor(ExtendedDCVEndpoint endpoint)
        {
            if (!string.IsNullOrWhiteSpace(endpoint?.additionalEndpointAttributes?.routingPath) && !string.IsNullOrWhiteSpace(WsAppsSessionId))
            {
                Log.Info("Using WsAppsSessionId for Pulsar endpoint: " + endpoint?.hostname);
                return WsAppsSessionId;
            }
            Log.Info("Using SessionId for WSP endpoint: " + endpoint?.hostname);
            return SessionId;
        }

        /// <summary>
        /// Uses the same routingPath test as SelectSessionIdFor, but ignores whether
        /// WsAppsSessionId is set.
        /// </summary>
        public bool IsPulsarEndpoint(ExtendedDCVEndpoint endpoint)
        {
            return !string.IsNullOrWhiteSpace(endpoint?.additionalEndpointAttributes?.routingPath);
        }

        /// <summary>
        /// Copies the password into a plain string inside the credential JSON before encryption.
        /// Errors are logged and rethrown unchanged, and the first constructor then wraps them as
        /// NotAuthenticated.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static string CreateAuthBlobForUsernamePassword(
            string domain,
            string username,
            SecureString password,
            string modulus,
            string exponent,
            long authBlobExpiryTimeInSeconds,
            bool isRememberMeEnabled,
            long expirationTimestampInSeconds)
        {
            try
            {
                var credBlob = new CredBlobForUsernamePassword();
                credBlob.domain = domain;
                credBlob.username = username;
                credBlob.password = password.FromSecureString();
                return CreateAuthBlobInternal(modulus, exponent, authBlobExpiryTimeInSeconds, isRememberMeEnabled, expirationTimestampInSeconds, credBlob, LoginType.Username);
            }
            catch (Exception e)
            {
                Log.Error("AuthBlob creation failed: " + e.Message + " : " + e.StackTrace);
                throw;
            }
        }

        private static string CreateAuthblobForToken()
        {
            return JsonConvert.SerializeObject(new AuthBlob() { loginType = LoginType.Token });
        }

        /// <summary>
        /// Rejects an empty PIN before building anything. The UPN is read from the certificate, and
        /// a null certificate gives a null userPrincipalName rather than an exception.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public static string CreateAuthBlobForSmartcard(
            X509Certificate2 smartCardCertificate,
            SecureString smartCardPin,
            string modulus,
            string exponent,
            long authBlobExpiryTimeInSeconds,
            bool isRememberMeEnabled,
            long expirationTimestampInSeconds)
        {
            try
            {
                if (string.IsNullOrEmpty(smartCardPin.FromSecureString()))
                {
                    // Thrown inside the try block, so this is logged by the catch below and
                    // rethrown as MissingData.
                    throw new WorkspacesClientException(ErrorCode.MissingData, "Pin is empty");
                }
                var credBlob = new CredBlobForSmartCard();
                credBlob.smartCardCertificate = "{?}";
                credBlob.smartCardPin = smartCardPin.FromSecureString();
                credBlob.userPrincipalName = smartCardCertificate?.GetNameInfo(X509NameType.UpnName, false);

                return CreateAuthBlobInternal(modulus, exponent, authBlobExpiryTimeInSeconds, isRememberMeEnabled, expirationTimestampInSeconds, credBlob, LoginType.SmartCard);
            }
            catch (Exception e)
            {
                Log.Error("AuthBlob creation failed: " + e.Message + " : " + e.StackTrace);
                throw;
            }
        }        

        /// <summary>
        /// Deserializes the broker's seamless blob and keeps its expiry if one is present.
        /// Otherwise it encrypts the expiry string and attaches the result as a key/blob pair
        /// before wrapping the certificate blob.
        /// </summary>
        public static string CreateAuthBlobForSeamless(string modulus, string exponent, string authBlobExpiryTimeInSeconds, string authBlob)
        {
            CertBlobForSeamless certBlob = JsonConvert.DeserializeObject<CertBlobForSeamless>(authBlob);
            if (certBlob.Expiry == null || string.IsNullOrEmpty(certBlob.Expiry.blob))
            {
                // The expiry string is encoded as ASCII here, whereas CreateAuthBlobInternal
                // encodes its JSON as UTF-8.
                var aesEncryptionResult = CryptoUtil.EncryptAesCBC(System.Text.Encoding.ASCII.GetBytes(authBlobExpiryTimeInSeconds), 256, true);
                string aesCipherText = Convert.ToBase64String(aesEncryptionResult.CipherText);
                string aesKey = Convert.ToBase64String(CryptoUtil.EncryptRsaOaepSHA1(aesEncryptionResult.Key, modulus, exponent));
                certBlob.Expiry = new CertBlobContentForSeamless { key = aesKey, blob = aesCipherText };
            }
            return CreateAuthBlobForSeamless(certBlob);
        }

        /// <summary>
        /// Produces an AuthBlob with an empty keyBlob and a null credBlob; the encrypted material
        /// lives inside certBlob.
        /// </summary>
        public static string CreateAuthBlobForSeamless(CertBlobForSeamless certBlob)
        {
            var authBlob = new AuthBlob();
            authBlob.certBlob = certBlob;
            authBlob.loginType = LoginType.Seamless;
            authBlob.highlanderPCACert = ".";
            authBlob.highlanderPCACRL = ".";
            authBlob.keyBlob = "";
            
            return JsonConvert.SerializeObject(authBlob);
        }

        /// <summary>
        /// Steps: set the expiry, serialize the credentials, encrypt that JSON, encrypt the
        /// returned key with the RSA modulus and exponent, Base64 both results, and serialize the
        /// wrapper. For example, with RememberMe off, expiry becomes the allocated resource's
        /// seconds value.
        /// </summary>
        private static string CreateAuthBlobInternal(string modulus, string exponent,
            long authBlobExpiryTimeInSeconds, bool isRememberMeEnabled, long expirationTimestampInSeconds, CredBlobBase credBlob, LoginType loginType)
        {
            // With RememberMe on, the Authenticate expiration replaces the allocation's expiry.
            if (isRememberMeEnabled)
            {
                Log.Info($"RememberMe is enabled - using Authenticate 'ExpirationTimestamp' {expirationTimestampInSeconds}");
                credBlob.expiry = expirationTimestampInSeconds;
            }
            else
            {
                Log.Info($"RememberMe is disabled - using Allocate Resource 'authBlobExpiryTime' {authBlobExpiryTimeInSeconds}");
                credBlob.expiry = authBlobExpiryTimeInSeconds;
            }
            string rawCredBlobJson = JsonConvert.SerializeObject(credBlob);
            var aesEncryptionResult = CryptoUtil.EncryptAesCBC(System.Text.Encoding.UTF8.GetBytes(rawCredBlobJson), 256, true);
            string aesCipherText = Convert.ToBase64String(aesEncryptionResult.CipherText);

            var authBlob = new AuthBlob();
            authBlob.credBlob = aesCipherText;
            // Only the symmetric key goes through RSA; the credential ciphertext is stored
            // separately in credBlob.
            byte[] newCipherText = CryptoUtil.EncryptRsaOaepSHA1(aesEncryptionResult.Key, modulus, exponent);
            authBlob.keyBlob = Convert.ToBase64String(newCipherText);
            authBlob.highlanderPCACert = ".";
            authBlob.highlanderPCACRL = ".";
            authBlob.loginType = loginType;
            return JsonConvert.SerializeObject(authBlob);
        }

        /// <summary>
        /// Converts milliseconds to seconds and truncates any fraction; "1500" gives 1. A null
        /// string throws ArgumentNullException, and non-numeric text throws FormatException.
        /// </summary>
        private static long ParseEpochTimeMsToEpochTimeS(string epochTimeMs)
        {
            return (long)TimeSpan.FromMilliseconds(double.Parse(epochTimeMs, CultureInfo.InvariantCulture)).TotalSeconds;
        }

        /// <summary>
        /// Without endpoints, prints one line of hosts and ports; otherwise prints each endpoint on
        /// its own tab-indented line. Domain, Username and AuthBlob are not included in either
        /// form.
        /// </summary>
        public override string ToString()
        {
            if (ExtendedDCVEndpoints.Count == 0)
            {
                return $"{nameof(SessionId)}: {SessionId}, {nameof(DcvQuicGatewayHost)}:{DcvQuicGatewayHost}, {nameof(DcvTcpGatewayHost)}:{DcvTcpGatewayHost}, {nameof(TcpPort)}: {TcpPort}, {nameof(QuicPort)}: {QuicPort}";
            }
            string str = $"{nameof(SessionId)}: {SessionId}, endpoints:";
            foreach(var endpoint in ExtendedDCVEndpoints)
            { 
                str += "\n\t";
                str += endpoint.ToString();
            } 
            return str;
        }

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only
        /// unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Standard dispose pattern: the virtual Dispose(bool) has an empty body, so derived
        /// classes can add cleanup by overriding it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
