/*
 * Collects what an auth-info lookup returns: session id, registration data, offered methods,
 * directory, organisation name and PKCE verifier. GetAuthProvider picks the OAuth provider from
 * the offered methods.
 */
using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors.GetAuthInfoInteractor
{
    public class GetAuthInfoResultDto
    {
        public string SessionId { get; set; }
        public RegistrationData RegistrationCode { get; set; }
        public IEnumerable<BaseAuthenticationMethod> NextAuthenticationMethods { get; set; }
        public string DirectoryId { get; set; }

        public string OrgName { get; set; }

        public string PkceCodeVerifier { get; set; }

        public string GetAuthProvider()
        {
            // Only WarpDrive and SSO methods count, and ascending priority lets SSO (3) win over
            // WarpDrive (4) when both appear; a null NextAuthenticationMethods makes Where throw.
            var authenticationMethod = NextAuthenticationMethods
                .Where(am => am is WarpDriveAuthenticationMethod || am is SSOAuthenticationMethod)
                .OrderBy(am => am.Priority)
                .FirstOrDefault();

            switch (authenticationMethod)
            {
                case WarpDriveAuthenticationMethod warpDriveAuthenticationMethod:
                    return warpDriveAuthenticationMethod.AuthProvider;
                case SSOAuthenticationMethod ssoAuthenticationMethod:
                    return ssoAuthenticationMethod.AuthProvider;
                // No OAuth method offered, including an empty list, leaves FirstOrDefault null and
                // so returns null.
                default :
                    return null;
            }
        }
    }
}
