/*
 * Builds prepared connection resources for two resource kinds and stores them on the current
 * session. Both methods throw NotAuthenticated when the session has no successful authentication.
 * If the session already holds a resource, the new allocation is combined with it. Otherwise
 * credentials are taken from the authentication according to the login type. The DCV path also
 * chooses transport, filters endpoints, and sets renderer, decoder, microphone source and proxy
 * from settings.
 */
using System;
using System.Linq;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public class PrepareHighlanderResourceInteractor : BaseWorkspaceStatusInteractor
    {
        public PrepareHighlanderResourceInteractor(ISessionManager sessionManager, ISettingsInteractor settingsInteractor) :
            base(sessionManager, settingsInteractor) { }
        /// <summary>
        /// The remember-me flag read here is used both when building the resource and when storing
        /// it on the session.
        /// </summary>
        public PreparedHighlanderResource PrepareHighlanderResource(HighlanderAllocatedResource allocatedResource)
        {
            var session = _sessionManager.CurrentSession;
            if (session.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }
            var isRememberMeEnabled = _settingsInteractor.IsRememberMeEnabled();
            PreparedHighlanderResource preparedHighlanderResource = null;
            if (session.WspResource == null)
            {
                // Smart card sessions carry the certificate and PIN. Every other login type uses
                // domain, username and password.
                if (session.SessionLoginType() == LoginType.SmartCard)
                {
                    preparedHighlanderResource = new PreparedHighlanderResource(allocatedResource, session.SuccessfulAuthentication.SmartCardCertificate,
                        session.SuccessfulAuthentication.SmartCardPin, isRememberMeEnabled, session.SuccessfulAuthentication.ExpiresAtString);
                }
                else
                {
                    preparedHighlanderResource = new PreparedHighlanderResource(allocatedResource, session.SuccessfulAuthentication.DomainName,
                        session.SuccessfulAuthentication.Username, session.SuccessfulAuthentication.Password, isRememberMeEnabled, session.SuccessfulAuthentication.ExpiresAtString);
                }
            }
            else
            {
                preparedHighlanderResource = new PreparedHighlanderResource(session.WspResource, allocatedResource);
            }

            // The result replaces the session's resource, so the next call takes the reuse branch.
            session.SetWspResource(preparedHighlanderResource, isRememberMeEnabled);

            return preparedHighlanderResource;
        }

        public PreparedDcvResource PreparedDcvResource(DcvAllocatedResource allocatedResource)
        {
            var session = _sessionManager.CurrentSession;

            if (session.SuccessfulAuthentication == null)
            {
                throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
            }
            var isRememberMeEnabled = _settingsInteractor.IsRememberMeEnabled();
            // SSO sessions force remember-me off, both for building the resource and for storing
            // it.
            if (session.IsSsoSession())
            {
                isRememberMeEnabled = false;
            }

            PreparedDcvResource preparedDcvResource = null;

            //The login type should come from agent but, for backwards compatibility, consider client information when missing
            LoginType loginType = LoginType.None;

            // A login type reported with the allocation wins. For None, the session's login type
            // is used instead.
            if(allocatedResource.LoginType != LoginType.None)
            {
                loginType = allocatedResource.LoginType;
            }
            else
            {
                loginType = session?.SessionLoginType() ?? LoginType.Username;
            }

            if (session.DcvResource == null)
            {
                // Pool resources are built from the allocation alone, with no credentials
                // attached.
                if(DcvResourceType.WORKSPACE_POOL.ToString() == allocatedResource.ResourceType)
                {
                    preparedDcvResource = new PreparedDcvResource(allocatedResource);
                }
                else
                {
                    if (loginType == LoginType.Username)
                    {
                        // AuthBlob is Base64 and is decoded to UTF-8 text. For example "aGk="
                        // becomes "hi".
                        if (session.SuccessfulAuthentication.AuthBlob != null)
                        {
                            preparedDcvResource = new PreparedDcvResource(allocatedResource);
                            byte[] bytesForStrResult = Convert.FromBase64String(session.SuccessfulAuthentication.AuthBlob);
                            preparedDcvResource.AuthBlob = System.Text.Encoding.UTF8.GetString(bytesForStrResult);
                        }
                        else
                        {
                            preparedDcvResource = new PreparedDcvResource(allocatedResource, session.SuccessfulAuthentication.DomainName,
                                session.SuccessfulAuthentication.Username, session.SuccessfulAuthentication.Password,
                                isRememberMeEnabled, session.SuccessfulAuthentication.ExpiresAtString);
                        }
                    }
                    else if (loginType == LoginType.SmartCard || loginType == LoginType.WebAuthn || loginType == LoginType.BearerToken ||
                        loginType == LoginType.Passkey)
                    {
                        preparedDcvResource = new PreparedDcvResource(allocatedResource);
                    }
                }
            }
            else
            {
                preparedDcvResource = new PreparedDcvResource(session.DcvResource, allocatedResource);
            }
            // For pools, a preferred protocol of "TCP" gives Websocket, and anything else gives
            // Http. For other resources the session setting is used first. If it is unset,
            // UseTCPOnlyForWSP gives Websocket, and otherwise Default is used.
            preparedDcvResource.DCVTransportType = allocatedResource.ResourceType == DcvResourceType.WORKSPACE_POOL.ToString()
                ? (allocatedResource.PreferredProtocol == "TCP" ? DcvTransportType.Websocket : DcvTransportType.Http) :
                _settingsInteractor?.GetSessionSettings()?.DcvTransportType ??
                (_settingsInteractor?.GetProxySettings().UseTCPOnlyForWSP == true ? DcvTransportType.Websocket : DcvTransportType.Default);

            // With Websocket only TCP endpoints are kept, compared upper-cased with the invariant
            // culture, so "tcp" matches "TCP".
            if (preparedDcvResource.DCVTransportType == DcvTransportType.Websocket)
            {
                preparedDcvResource.ExtendedDCVEndpoints = preparedDcvResource?.ExtendedDCVEndpoints?.Where(
                    endpoint => endpoint.transport.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == DcvGatewayType.TCP.ToString())?.ToList();
            }

            // Unless dual-stack IPv6 is enabled, only IPv4 endpoints stay. This filter runs after
            // the transport filter, so both can narrow the list.
            if (_settingsInteractor?.IsDualStackIPv6Enabled() != true)
            {
                preparedDcvResource.ExtendedDCVEndpoints = preparedDcvResource?.ExtendedDCVEndpoints?.Where(
                    endpoint => endpoint.ipVersion == DCVEndpointIpVersionType.IPv4)?.ToList();
            }

            // The session setting is used first. Otherwise hardware acceleration on gives Canvas
            // and off gives Webgl.
            preparedDcvResource.DCVRendererType = _settingsInteractor?.GetSessionSettings()?.DcvRendererType ?? (_settingsInteractor.GetUserSettings().IsHwAccEnabled ?
                DcvRendererType.Canvas :
                DcvRendererType.Webgl);
            // Without a session setting the decoder is the enum's default value and the microphone
            // source is null.
            preparedDcvResource.DCVDecoderType = _settingsInteractor?.GetSessionSettings()?.DcvDecoderType ??
                default(DcvDecoderType);
            preparedDcvResource.DCVMicrophoneSource = _settingsInteractor?.GetSessionSettings()?.DcvMicrophoneSource ??
                null;
            preparedDcvResource.ProxySettings = _settingsInteractor?.GetProxySettings();

            // Stored with the remember-me flag, which SSO may have forced to false.
            session.SetDcvResource(preparedDcvResource, isRememberMeEnabled);

            Log.Debug($"Prepared DCV resource. LoginType: {loginType}");

            return preparedDcvResource;

        }
    }
}
