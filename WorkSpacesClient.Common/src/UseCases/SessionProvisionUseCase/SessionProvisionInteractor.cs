/*
 * Provisions a streaming session against an ordered list of PCoIP targets and returns the first
 * successful broker response. For each target it builds an address list and calls the gateway with
 * the session id, target session id, Windows time zone id, SNI, address, port and authentication
 * blob. Connection failures and unreachable-desktop refusals are kept in lastError and the walk
 * moves on. Other refusals and any other exception end the call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.SessionProvisionUseCase
{
    /// <summary>
    /// Provisions the PCoIP session at the allocated gateways: each target is tried in turn, over
    /// IPv6 first when dual stack is on and the target has an IPv6 address, then over IPv4.
    /// </summary>
    public class SessionProvisionInteractor : BaseWorkspaceStatusInteractor
    {
        private readonly ISessionProvisionGateway _sessionProvisionGateway;
        private readonly ITimeZoneService _timeZoneService;

        public SessionProvisionInteractor(ISessionManager sessionManager, ISettingsInteractor settingsInteractor,
            ISessionProvisionGateway sessionProvisionGateway, ITimeZoneService timeZoneService)
            : base(sessionManager, settingsInteractor)
        {
            _sessionProvisionGateway = sessionProvisionGateway;
            _timeZoneService = timeZoneService;
        }

        /// <summary>
        /// A target that cannot be reached or reports the desktop unreachable gives way to the
        /// next one; any other refusal ends the attempt at once.
        /// </summary>
        /// <exception cref="WorkspacesClientException">No target accepted the session.</exception>
        public async Task<BrokerProvisionSessionResponse> ProvisionSession(Session session, IEnumerable<PcoipTarget> targets, CancellationToken cancellationToken)
        {
            // Null and empty targets both fail at once with the no-targets error, before any time
            // zone or settings lookup.
            var targetList = targets?.ToList() ?? new List<PcoipTarget>();
            if (targetList.Count == 0)
            {
                throw new WorkspacesClientException(ErrorCode.PcoipSessionProvisionNoTargets);
            }

            // Looked up once and reused for every attempt.
            var timezone = _timeZoneService.GetWindowsEquivalentTimeZoneId();
            var authBlob = session.SuccessfulAuthentication?.AuthBlob;
            // Null user settings count as dual stack off.
            var useIpv6 = _settingsInteractor.GetUserSettings()?.UseDualStackIPv6 == true;
            // Holds the error of the latest failed attempt, rethrown when every address of every
            // target has failed.
            WorkspacesClientException lastError = null;

            foreach (var target in targetList)
            {
                // Example: dual stack on and a target with an IPv6 address give two attempts, IPv6
                // then IPv4. With dual stack off or a blank IPv6 address only IPv4 is tried.
                var addresses = new List<(string ip, string ipVersion)>();
                if (useIpv6 && !string.IsNullOrWhiteSpace(target.Ipv6Address))
                {
                    addresses.Add((target.Ipv6Address, Constants.Constants.StreamingIpVersionIPv6));
                }
                addresses.Add((target.IpAddress, Constants.Constants.StreamingIpVersionIPv4));

                foreach (var (ip, ipVersion) in addresses)
                {
                    // Checked before each attempt, so a cancel stops the walk between addresses
                    // with OperationCanceledException instead of a client error.
                    cancellationToken.ThrowIfCancellationRequested();
                    try
                    {
                        var response = await _sessionProvisionGateway.ProvisionSession(session.SessionId, target.SessionId, timezone,
                            target.Sni, ip, ipVersion, target.Port, authBlob, cancellationToken).ConfigureAwait(false);

                        if (response.ResultId == ProvisionSessionResultId.SESSION_PROVISION_SUCCESSFUL)
                        {
                            return response;
                        }

                        Log.Warning($"Session provision refused by {target.HostName}: {response.ResultCode}");
                        lastError = new WorkspacesClientException(GetErrorCode(response.ResultCode));
                        // Only WORKSPACE_UNREACHABLE lets the walk go on; an inoperable desktop or
                        // an authentication failure is thrown at once.
                        if (response.ResultCode != ProvisionSessionResultCode.WORKSPACE_UNREACHABLE)
                        {
                            // GetErrorCode never yields PcoipSessionProvisionUnableToConnect, so
                            // this throw slips past the catch filter below and leaves the method.
                            throw lastError;
                        }
                    }
                    catch (WorkspacesClientException e) when (e.ErrorCode == ErrorCode.PcoipSessionProvisionUnableToConnect)
                    {
                        Log.Warning($"Session provision could not connect to {ip} ({ipVersion})");
                        lastError = e;
                    }
                }
            }

            // Reached only after every attempt either could not connect or reported the desktop
            // unreachable. Each of those set lastError, so it is not null here.
            throw lastError;
        }

        /// <summary>
        /// Result codes other than the three listed map to the generic not-successful error.
        /// </summary>
        private static ErrorCode GetErrorCode(string resultCode)
        {
            switch (resultCode)
            {
                case ProvisionSessionResultCode.WORKSPACE_UNREACHABLE:
                    return ErrorCode.PcoipSessionProvisionWorkspaceUnreachable;
                case ProvisionSessionResultCode.WORKSPACE_INOPERABLE:
                    return ErrorCode.PcoipSessionProvisionWorkspaceInoperable;
                case ProvisionSessionResultCode.USER_AUTHENTICATION_FAILED:
                    return ErrorCode.PcoipSessionProvisionAuthFailed;
                default:
                    return ErrorCode.PcoipSessionProvisionNotSuccessful;
            }
        }
    }
}
