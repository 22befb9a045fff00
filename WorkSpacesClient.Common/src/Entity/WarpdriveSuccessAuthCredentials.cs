/*
 * Carries a WarpDrive username, password and auth code, and refuses to build unless all three are
 * present.
 */
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using System.Security;

namespace WorkSpacesClient.Common.Entity
{
    public class WarpdriveSuccessAuthCredentials
    {
        public string username { get; }

        public SecureString password { get; }

        public string authCode { get; }

        public WarpdriveSuccessAuthCredentials(string username, SecureString password, string authCode)
        {
            // A null or empty username or auth code, or a null or zero-length password, throws
            // WorkspacesClientException with a custom code, so an instance always holds three
            // non-empty values.
            if (string.IsNullOrEmpty(username) || password == null || password.Length == 0 || string.IsNullOrEmpty(authCode))
            {
                throw new WorkspacesClientException(ErrorCode.CustomCode,
                    "At least one of the required credentials is empty.");
            }

            this.username = username;
            this.password = password;
            this.authCode = authCode;
        }
    }
}
