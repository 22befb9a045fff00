/*
 * Holds the broker's answer to a successful login: the token, its expiry, user details, an
 * optional smart card certificate and PIN, and secrets. The wipe methods dispose the password and
 * PIN or drop the auth blob, and they can be called repeatedly because each one resets its
 * property to null. IsTokenExpired reads the expiry as milliseconds since the Unix epoch and
 * compares it with the current UTC time.
 */
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetAuthInfo;

namespace WorkSpacesClient.Common.Entity
{
    public class SuccessfulAuthentication : IDisposable
    {
        public SuccessfulAuthentication(
            string authToken,
            string expiresAtString,
            string username,
            SecureString password,
            string externalDirectoryId,
            string domainName,
            X509Certificate2 smartCardCertificate,
            WsBrokerWarpDriveAuthMethod fallbackAuthMethod,
            string authBlob)
        {
            ExpiresAtString = expiresAtString;
            Username = username;
            ExternalDirectoryId = externalDirectoryId;
            DomainName = domainName;
            AuthToken = authToken;
            AuthBlob = authBlob;
            Password = password;
            SmartCardCertificate = smartCardCertificate;
            FallbackAuthMethod = fallbackAuthMethod;
        }

        public string AuthToken { get; }

        public string AuthBlob { get; private set; }

        public string ExpiresAtString { get; }

        public string Username { get; }

        public SecureString Password { get; private set; }

        public string ExternalDirectoryId { get; }

        public string DomainName { get; }

        public X509Certificate2 SmartCardCertificate { get; }

        public SecureString SmartCardPin { get; set; }

        public WsBrokerWarpDriveAuthMethod FallbackAuthMethod { get; }

        public void Dispose()
        {
            // Cannot dispose the Certificate as it is returned from the Workspaces SDK, leaving it up
            // to garbage collection
            WipePassword();
            WipePin();
        }

        public void WipePassword()
        {
            Password?.Dispose();
            Password = null;
        }

        /// <summary>
        /// A string cannot be cleared in place, so this only drops the reference.
        /// </summary>
        public void WipeAuthBlob()
        {
            AuthBlob = null;
        }

        public void WipePin()
        {
            SmartCardPin?.Dispose();
            SmartCardPin = null;
        }

        /// <summary>
        /// A parsed value of 0 means the token never expires, so "0" returns false. An unparsable
        /// or null string falls back to 0 but skips that early return, so it compares as 0 and
        /// always reports expired. Any other value is expired once it is below the current epoch
        /// milliseconds; for example, 1000 has been past for a long time and returns true.
        /// </summary>
        public bool IsTokenExpired()
        {
            const long ZeroTtlMapping = 0L;

            if (long.TryParse(ExpiresAtString, out long expiresAtTicks))
            {
                if (expiresAtTicks == ZeroTtlMapping)
                {
                    return false;
                }
            }
            else
            {
                expiresAtTicks = 0L;
            }

            var epochTime = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
            return expiresAtTicks < (long)(DateTime.UtcNow - epochTime).TotalMilliseconds;
        }
    }
}
