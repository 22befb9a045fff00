/*
 * Holds the state of one client session, from registration through authentication to a prepared
 * streaming resource. The caller reports progress in order: Authenticated stores the broker's
 * result, ResourceAvailable and the SetWspResource or SetDcvResource methods record resources, and
 * the cache methods keep the user's details. Once a resource is set, the cached password is wiped,
 * along with the password, PIN and, for the DCV path, the auth blob held by the authentication
 * result. Authentication methods are tracked by runtime type name in a set, and Dispose releases
 * the secrets and the WSP resource.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using WorkSpacesClient.Common.UseCases.CommonInteractors.AuthenticateInteractor.Methods;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat;

namespace WorkSpacesClient.Common.Entity
{
    public class Session : IDisposable
    {
        public RegistrationData RegistrationCode { get; }

        public SuccessfulAuthentication SuccessfulAuthentication { get; private set; }

        public StreamableResource StreamableResource { get; private set; }

        public PreparedHighlanderResource WspResource { get; private set; }

        public PreparedDcvResource DcvResource { get; private set; }

        public SessionContext SessionContext { get; private set; }

        public IHeartbeatTask HeartbeatTask { get; set; }

        public string PkceCodeVerifier { get; set; }
        public SSOAuthenticationMethod CachedSsoAuthMethod { get; set; }

        public string OrgName { get; }

        public string SessionId { get; }

        public string CachedUsername { get; private set; }

        public SecureString CachedPassword { get; private set; }

        public string CachedAuthCode { get; private set; }

        public X509Certificate2 CachedSmartCardCertificate { get; set; }

        public bool RememberMe { get; private set; }

        public HashSet<string> AuthMethods { get; private set; }

        public string WspSessionId { get; set; }

        public string WorkSpaceResourceType { get; set; }

        public ExtendedDCVEndpoint DcvConnectionEndpoint { get; set; }

        public bool UsesBrokerProtocolV2 { get; set; }

        /// <summary>
        /// The session id is copied into a fresh SessionContext so that the context matches the
        /// session from the start. AuthMethods begins empty rather than null, so the add, remove
        /// and SSO checks never need a null test.
        /// </summary>
        public Session(RegistrationData registrationCode, string sessionId, string orgName)
        {
            if (registrationCode == null)
            {
                throw new ArgumentNullException(nameof(registrationCode));
            }
            this.RegistrationCode = registrationCode;
            SessionId = sessionId;
            OrgName = orgName;
            AuthMethods = new HashSet<string>();
            SessionContext = new SessionContext()
            {
                SessionId = this.SessionId,
            };
        }

        /// <summary>
        /// Builds a follow-on session from one that has already authenticated, and throws
        /// ArgumentException if there is no earlier authentication. Only the registration, session
        /// id, username and password carry over. OrgName and SessionContext are left null, and
        /// AuthMethods is the same set instance, so a method added through either session shows in
        /// both. CachedPassword is the same SecureString object as the earlier result's Password,
        /// so wiping one disposes the other.
        /// </summary>
        public Session(Session previousSession)
        {
            if (previousSession == null || previousSession.SuccessfulAuthentication == null)
            {
                throw new ArgumentException(nameof(previousSession));
            }

            RegistrationCode = previousSession.RegistrationCode;
            SessionId = previousSession.SessionId;
            CachedUsername = previousSession.SuccessfulAuthentication.Username;
            CachedPassword = previousSession.SuccessfulAuthentication.Password;
            AuthMethods = previousSession.AuthMethods;
        }

        /// <summary>
        /// Only the authentication result is checked for null; a null sessionContext is stored as
        /// is.
        /// </summary>
        public void Authenticated(SuccessfulAuthentication successfulAuthentication, SessionContext sessionContext)
        {
            if (successfulAuthentication == null)
            {
                throw new ArgumentNullException(nameof(successfulAuthentication));
            }

            this.SuccessfulAuthentication = successfulAuthentication;
            SessionContext = sessionContext;
        }

        public void SetSessionContext(SessionContext sessionContext)
        {
            if (sessionContext == null)
            {
                throw new ArgumentNullException(nameof(sessionContext));
            }

            SessionContext = sessionContext;
        }

        public void ResourceAvailable(StreamableResource resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            StreamableResource = resource;
        }

        /// <summary>
        /// The resource is kept only when remember-me is on; otherwise any earlier one is dropped.
        /// Either way, the cached password and the authentication's password and PIN are disposed,
        /// so these secrets cannot be used after this call.
        /// </summary>
        public void SetWspResource(PreparedHighlanderResource wspResource, bool isRememberMeEnabled)
        {
            if (isRememberMeEnabled)
            {
                WspResource = wspResource;
            }
            else
            {
                WspResource = null;
            }

            WipePassword();

            if (SuccessfulAuthentication?.Password != null)
            {
                SuccessfulAuthentication.WipePassword();
            }

            if (SuccessfulAuthentication?.SmartCardPin != null)
            {
                SuccessfulAuthentication.WipePin();
            }
        }

        /// <summary>
        /// Works like SetWspResource, except that it also clears the authentication's auth blob.
        /// </summary>
        public void SetDcvResource(PreparedDcvResource dcvResource, bool isRememberMeEnabled)
        {
            if (isRememberMeEnabled)
            {
                DcvResource = dcvResource;
            }
            else
            {
                DcvResource = null;
            }

            WipePassword();

            if (SuccessfulAuthentication?.Password != null)
            {
                SuccessfulAuthentication.WipePassword();
            }

            if (SuccessfulAuthentication?.AuthBlob != null)
            {
                SuccessfulAuthentication.WipeAuthBlob();
            }

            if (SuccessfulAuthentication?.SmartCardPin != null)
            {
                SuccessfulAuthentication.WipePin();
            }
        }

        public void AddUserDetailsCache(string username, SecureString password, string authCode, X509Certificate2 smartcardCertificate = null)
        {
            CachedUsername = username;
            CachedPassword = password;
            CachedAuthCode = authCode;
            CachedSmartCardCertificate = smartcardCertificate;
        }

        /// <summary>
        /// Entries are keyed by the runtime class name, so two instances of the same class count
        /// once. The return value is false for null or when that name is already present.
        /// </summary>
        public bool AddAuthMethod(BaseAuthenticationMethod method)
        {
            if (method == null)
            {
                return false;
            }
            var authMethod = method.GetType().Name;
            return AuthMethods.Add(authMethod);
        }

        public bool RemoveAuthMethod(BaseAuthenticationMethod method)
        {
            if (method == null)
            {
                return false;
            }
            var authMethod = method.GetType().Name;
            return AuthMethods.Remove(authMethod);
        }

        public void RememberMeCurrentSession(bool rememberMe)
        {
            RememberMe = rememberMe;
        }

        public void RememberMeCurrentSessionDisabled()
        {
            RememberMe = false;
        }

        /// <summary>
        /// A non-blank cached username wins even when a smart card certificate is cached. With
        /// neither present, the result still falls back to Username.
        /// </summary>
        public LoginType SessionLoginType()
        {
            if (!string.IsNullOrWhiteSpace(CachedUsername))
            {
                return LoginType.Username;
            }

            if (CachedSmartCardCertificate != null)
            {
                return LoginType.SmartCard;
            }

            return LoginType.Username;
        }

        /// <summary>
        /// Safe to call repeatedly, because a null password is skipped and the property is reset to
        /// null.
        /// </summary>
        public void WipePassword()
        {
            CachedPassword?.Dispose();
            CachedPassword = null;
        }

        /// <summary>
        /// Matches only an entry added by an instance whose runtime type is exactly
        /// SSOAuthenticationMethod, because a subclass would be stored under its own name.
        /// </summary>
        public bool IsSsoSession()
        {
            return AuthMethods.TryGetValue(nameof(SSOAuthenticationMethod), out _);
        }

        /// <summary>
        /// Releases the authentication's secrets, the cached password and the WSP resource, in that
        /// order.
        /// </summary>
        public void Dispose()
        {
            SuccessfulAuthentication?.Dispose();
            WipePassword();
            WspResource?.Dispose();
        }

        public void SetWorkSpaceResourceType(string resourceType)
        {
            WorkSpaceResourceType = resourceType;
        }
    }
}
