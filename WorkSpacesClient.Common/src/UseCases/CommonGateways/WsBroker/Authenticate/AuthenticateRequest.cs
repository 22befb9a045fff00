/*
 * Carries the version, session context and authentication details sent to authenticate with the
 * broker.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate
{
    public class AuthenticateRequest
    {
        public string Version { get; set; }

        public SessionContext SessionContext { get; set; }

        public WsBrokerAuthDetails AuthDetails { get; set; }
    }
}
