/*
 * Builds the connection details and AuthBlob for one remote session. Most constructors copy
 * gateway addresses and session ids out of an allocated resource, then produce an AuthBlob held as
 * a SecureString. For password and smart-card sign-in, a credential object is serialized to JSON
 * and encrypted with a fresh AES-256 key. That key is encrypted with the server's RSA public key,
 * given as modulus and exponent, and both base64 values are wrapped in an outer JSON object. The
 * reconnect path stores a token in plain JSON instead, and the copy and session-retrieval
 * constructors reuse an existing blob. Dispose releases and clears whatever AuthBlob the instance
 * holds.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.Utils;

namespace WorkSpacesClient.Common.Entity
{
    public class PreparedHighlanderResource : IDisposable
    {
        /// <summary>
        /// Defaults to Username; only the session-retrieval constructor changes it, using its
        /// isSmartCardUsedInAuthblob flag.
        /// </summary>
        public LoginType HomerunLoginType { get; private set; } = LoginType.Username;

        /// <summary>
        /// Constructor for username and password
        /// </summary>
        public PreparedHighlanderResource(
            HighlanderAllocatedResource allocatedResource,
            string domain,
            string username,
            SecureString password,
            bool isRememberMeEnabled,
            string expirationTimestamp)
        {
            const string CUSTOM_DOMAIN_MARKER = "@";
            Log.Info("Preparing WSP resource");

            // The check is a case-sensitive EndsWith on "@" plus domain, and it runs before the
            // backslash branch, so a name matching both forms only loses the suffix. With domain
            // "corp", the 5-character suffix "@corp" is cut, so a 9-character name keeps its first
            // 4 characters. A suffix that differs only in case is left in place.
            if (!string.IsNullOrWhiteSpace(username) && username.EndsWith(CUSTOM_DOMAIN_MARKER + domain))
            {
                // Remove UPN domain suffix if present since it isn't expected by the backend service
                username = username.Substring(0, username.Length - (CUSTOM_DOMAIN_MARKER + domain).Length);
                Log.Info("Extracted username from FQDN format");
            }
            else if (!string.IsNullOrWhiteSpace(username) && username.Contains("\\"))
            { // Extract user name from NETBIOS format, since customer might use same NTLM credential to access both VPN and WSP.
                // Split then Last keeps only the text after the final backslash, so a name ending
                // in a backslash becomes empty.
                username = username.Split('\\').Last();
                Log.Info("Extracted username from NETBIOS format");
            }

            // This runs before the try block, so a failure here, such as an empty WebProxyUrls
            // list, propagates unchanged instead of being wrapped as NotAuthenticated.
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            this.Domain = domain;
            // The stripped username is stored here and, through the same variable, placed in the
            // encrypted credential blob below.
            this.Username = username;

            try
            {
                // Both expirations are parsed before CreateAuthBlobInternal picks one by
                // remember-me. An unparsable value in either one therefore fails the constructor,
                // even when that value would not be used.
                long convertedExpiration = ParseEpochTimeMsToEpochTimeS(expirationTimestamp);
                // Expiry is passed on unconverted as the seconds value, whereas
                // expirationTimestamp arrives in milliseconds and is converted above.
                long authBlobExpiration = long.Parse(allocatedResource.Expiry);
                this.AuthBlob = CreateAuthBlob(domain, username, password, allocatedResource.Modulus, allocatedResource.Exponent, authBlobExpiration, isRememberMeEnabled, convertedExpiration).ToSecureString();
                Log.Info("Created WSP AuthBlob");
            }
            catch (Exception ex)
            {
                // Every failure in the try block is logged with message and stack trace, then
                // rethrown as a WorkspacesClientException with ErrorCode.NotAuthenticated. This
                // includes FormatException from the parses and exceptions rethrown by
                // CreateAuthBlob.
                Log.Error("AuthBlob creation failed to complete. " + ex.Message + " : " + ex.StackTrace);
                throw new WorkspacesClientException(ex, ErrorCode.NotAuthenticated);
            }
        }

        /// <summary>
        /// Constructor for Smartcard Authentication
        /// </summary>
        public PreparedHighlanderResource(
            HighlanderAllocatedResource allocatedResource,
            System.Security.Cryptography.X509Certificates.X509Certificate2 smartCardCertificate,
            SecureString smartCardPin,
            bool isRememberMeEnabled,
            string expirationTimestamp)
        {
            // Domain and Username are not set on this path and stay null.
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            try
            {
                long convertedExpiration = ParseEpochTimeMsToEpochTimeS(expirationTimestamp);
                long authBlobExpiration = long.Parse(allocatedResource.Expiry);
                this.AuthBlob = CreateAuthBlob(smartCardCertificate, smartCardPin, allocatedResource.Modulus, allocatedResource.Exponent, authBlobExpiration, isRememberMeEnabled, convertedExpiration).ToSecureString();
                Log.Info(String.Format("Created WSP AuthBlob with certificate for :{0}", smartCardCertificate.SubjectName));
            }
            catch (Exception ex)
            {
                Log.Error("AuthBlob creation failed to complete. " + ex.Message + " : " + ex.StackTrace);
                throw new WorkspacesClientException(ex, ErrorCode.NotAuthenticated);
            }
        }

        /// <summary>
        /// Create new PreparedResource from a newly allocated resource,
        /// keeping the domain, username and a copy of the AuthBlob of an existing resource.
        /// </summary>
        public PreparedHighlanderResource(PreparedHighlanderResource existingResource, HighlanderAllocatedResource allocatedResource)
        {
            // Gateway and session values come from the new allocation, while credentials carry
            // over from existingResource. That resource must not be disposed, since its null
            // AuthBlob would make the Copy call below throw.
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            this.Domain = existingResource.Domain;
            this.Username = existingResource.Username;
            // Copy gives this instance its own SecureString, so disposing either resource leaves
            // the other's blob usable.
            this.AuthBlob = existingResource.AuthBlob.Copy();
        }

        /// <summary>
        /// Constructor for retrieving an existing GUP session
        /// </summary>
        public PreparedHighlanderResource(
            string cgsAddress,
            string cghAddress,
            string highlanderSessionId,
            string stunAddress,
            string stunCreds,
            string stunUser,
            string cgsId,
            string domain,
            string username,
            SecureString authBlob,
            bool isSmartCardUsedInAuthblob)
        {
            // Every value is taken as given; no allocated resource is read and nothing is
            // validated or parsed.
            this.CgsAddress = cgsAddress;
            this.CghAddress = cghAddress;
            this.HighlanderSessionId = highlanderSessionId;
            this.StunAddress = stunAddress;
            this.StunCreds = stunCreds;
            this.StunUser = stunUser;
            this.CgsId = cgsId;
            this.Domain = domain;
            this.Username = username;
            // The blob is stored by reference without copying, so disposing this instance also
            // disposes the caller's SecureString.
            this.AuthBlob = authBlob;
            this.HomerunLoginType = isSmartCardUsedInAuthblob ? LoginType.SmartCard : LoginType.Username;
        }

        /// <summary>
        /// Constructor for reconnect
        /// </summary>
        public PreparedHighlanderResource(
            HighlanderAllocatedResource allocatedResource,
            string reconnectToken)
        {
            UpdateResourceInfoFromAllocatedResource(allocatedResource);

            // The reconnect blob is plain JSON carrying the token. Unlike the credential paths, it
            // is not AES or RSA encrypted and needs no modulus or exponent.
            AuthBlobForReconnect reconnectBlob = new AuthBlobForReconnect();
            reconnectBlob.reconnectToken = reconnectToken;
            // The certificate and CRL fields get the same "." value that CreateAuthBlobInternal
            // sets on the outer blob.
            reconnectBlob.highlanderPCACert = ".";
            reconnectBlob.highlanderPCACRL = ".";
            try
            {
                this.AuthBlob = JsonConvert.SerializeObject(reconnectBlob).ToSecureString();
                Log.Info("Created WSP AuthBlob with reconnectToken");
            }
            catch (Exception ex)
            {
                Log.Error("AuthBlob creation failed to complete. " + ex.Message + " : " + ex.StackTrace);
                throw new WorkspacesClientException(ex, ErrorCode.NotAuthenticated);
            }
        }

        private void UpdateResourceInfoFromAllocatedResource(HighlanderAllocatedResource allocatedResource)
        {
            // Note on CghAddress: CgsAddress is set to the first value of WebProxyUrls, just like Native Windows client,
            // WCCW and WGC clients. The first entry of WebProxyUrls is CGS FE IP followed CGH IP, used in prior 
            // architecture. Since CGS became singular and CGH moved behind NLB, to support both architectures, WSP
            // will use CGS and CGH addresses from allocatedResource.

            this.CgsAddress = allocatedResource.WebProxyUrls.First();
            // CghIp gets the fixed port 8220 appended. StunAddress is built the same way, from the
            // UDP gateway's Ip and Port joined by a colon.
            this.CghAddress = allocatedResource.CghIp + ":8220";
            this.HighlanderSessionId = allocatedResource.HighlanderSessionId;
            this.StunAddress = allocatedResource.UdpGateway.Ip + ":" + allocatedResource.UdpGateway.Port;
            this.StunCreds = allocatedResource.UdpGateway.Credential;
            this.StunUser = allocatedResource.UdpGateway.ClientGatewayLoginName;
            this.CgsId = allocatedResource.CgsId;
        }

        /// <summary>
        /// Public so a blob can be built without constructing a resource. The password leaves the
        /// SecureString as a plain managed string inside the credential object before encryption.
        /// Errors are logged and rethrown with throw, which keeps the original exception and stack
        /// trace; the constructors then wrap them.
        /// </summary>
        public static string CreateAuthBlob(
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
                CredBlobForUsernamePassword credBlob = new CredBlobForUsernamePassword();
                {
                    credBlob.domain = domain;
                    credBlob.username = username;
                    credBlob.password = password.FromSecureString();
                }

                return CreateAuthBlobInternal(modulus, exponent, authBlobExpiryTimeInSeconds, isRememberMeEnabled, expirationTimestampInSeconds, credBlob);
            }
            catch (Exception e)
            {
                Log.Error($"AuthBlob creation failed: {e.Message} : {e.StackTrace}");
                throw;
            }
        }

        public static string CreateAuthBlob(
            System.Security.Cryptography.X509Certificates.X509Certificate2 smartCardCertificate,
            SecureString smartCardPin,
            string modulus,
            string exponent,
            long authBlobExpiryTimeInSeconds,
            bool isRememberMeEnabled,
            long expirationTimestampInSeconds)
        {
            try
            {
                // An empty PIN is rejected with MissingData before any credential object is built.
                // Through the smart-card constructor, that exception is caught and wrapped again
                // as NotAuthenticated.
                if (String.IsNullOrEmpty(smartCardPin.FromSecureString()))
                {
                    throw new WorkspacesClientException(ErrorCode.MissingData, "Pin is empty");
                }
                CredBlobForSmartCard credBlob = new CredBlobForSmartCard();
                {
                    // The certificate itself is never serialized; this field holds a fixed
                    // literal, and the user is identified by the UPN read below.
                    credBlob.smartCardCertificate = "{?}";
                    credBlob.smartCardPin = smartCardPin.FromSecureString();
                    // GetNameInfo with UpnName and forIssuer false reads the subject's user
                    // principal name. A null certificate yields null here through the ?. operator
                    // rather than throwing.
                    credBlob.userPrincipalName = smartCardCertificate?.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.UpnName, false);
                }

                return CreateAuthBlobInternal(modulus, exponent, authBlobExpiryTimeInSeconds, isRememberMeEnabled, expirationTimestampInSeconds, credBlob);
            }
            catch (Exception e)
            {
                Log.Error($"AuthBlob creation failed: {e.Message} : {e.StackTrace}");
                throw;
            }
        }

        /// <summary>
        /// Hybrid encryption: the credential JSON is encrypted with AES-256 in CBC mode, and the
        /// AES key is encrypted with RSA-OAEP using SHA-1 under the key given as modulus and
        /// exponent. Both results go as base64 strings into an outer JSON object. Recovering the
        /// credentials requires the matching RSA private key to unwrap the AES key.
        /// </summary>
        private static string CreateAuthBlobInternal(
            string modulus,
            string exponent,
            long authBlobExpiryTimeInSeconds,
            bool isRememberMeEnabled,
            long expirationTimestampInSeconds,
            CredBlobBase credBlob)
        {
            // With remember-me the expirationTimestampInSeconds value is used, otherwise the
            // allocation's expiry. Either way, the expiry is set before serialization, so it
            // travels inside the encrypted credential JSON.
            if (isRememberMeEnabled)
            {
                Log.Info(String.Format("RememberMe is enabled - using Authenticate 'ExpirationTimestamp' {0}", expirationTimestampInSeconds));
                credBlob.expiry = expirationTimestampInSeconds;
            }
            else
            {
                Log.Info(String.Format("RememberMe is disabled - using Allocate Resource 'authBlobExpiryTime' {0}", authBlobExpiryTimeInSeconds));
                credBlob.expiry = authBlobExpiryTimeInSeconds;
            }

            string credBlobJson = JsonConvert.SerializeObject(credBlob);

            // The UTF-8 bytes of the JSON are encrypted with a 256-bit key; the key returned in
            // aesResult is used only for the RSA step below.
            AESEncryptionResult aesResult = CryptoUtil.EncryptAesCBC(System.Text.Encoding.UTF8.GetBytes(credBlobJson), 256, true);
            string base64EncodedEncryptedCredBlob = System.Convert.ToBase64String(aesResult.CipherText);

            AuthBlob authblob = new AuthBlob();
            authblob.credBlob = base64EncodedEncryptedCredBlob;

            byte[] rsaAesEncryptedKey = CryptoUtil.EncryptRsaOaepSHA1(aesResult.Key, modulus, exponent);
            authblob.keyBlob = System.Convert.ToBase64String(rsaAesEncryptedKey);
            authblob.highlanderPCACert = ".";
            authblob.highlanderPCACRL = ".";
            return JsonConvert.SerializeObject(authblob);
        }

        private static long ParseEpochTimeMsToEpochTimeS(string epochTimeMs)
        {
            // double.Parse uses the current culture, and the cast truncates toward zero. For
            // example, "90000" gives 90, and "1500" gives 1.5 seconds, which is cut to 1.
            return (long)TimeSpan.FromMilliseconds(double.Parse(epochTimeMs)).TotalSeconds;
        }

        public string CgsAddress { get; private set; }

        public string CghAddress { get; private set; }

        public string HighlanderSessionId { get; private set; }

        public string StunAddress { get; private set; }

        public string StunCreds { get; private set; }

        public string StunUser { get; private set; }

        public string CgsId { get; private set; }

        public string Domain { get; private set; }

        public string Username { get; private set; }

        /// <summary>
        /// Unlike the other properties, this setter is public, so the blob can be replaced; Dispose
        /// releases only whatever instance is held at that moment.
        /// </summary>
        public SecureString AuthBlob { get; set; }

        public override string ToString()
        {
            // Only gateway and session identifiers are included; Domain, Username, StunCreds,
            // StunUser and AuthBlob are left out of the string.
            return "HighlanderSessionId: " + HighlanderSessionId +
                ",  CgsId:" + CgsId +
                ", CgsAddress: " + CgsAddress +
                ", CghAddress: " + CghAddress +
                ", StunAddress:" + StunAddress;
        }

        public void Dispose()
        {
            // The blob is disposed and nulled, so a second call does nothing. Afterwards this
            // instance can no longer serve as existingResource for the copying constructor.
            if (this.AuthBlob != null)
            {
                this.AuthBlob.Dispose();
                this.AuthBlob = null;
            }
        }
    }
}
