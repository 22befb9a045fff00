/*
 * Plain data holders shared by the broker calls: the session identity and auth token passed back
 * and forth on each request, the organization and directory of a domain, a heartbeat interval, and
 * two fixed strings for matching error codes and messages.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Authenticate;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common
{
    public class DomainProperties
    {
        public string OrganizationName { get; set; }

        public string DirectoryId { get; set; }
    }

    public class HeartBeatContext
    {
        public int IntervalInSeconds { get; set; }
    }

    public class SessionContext
    {
        public string SessionId { get; set; }
        public string AuthProvider { get; set; }

        public AuthToken AuthToken { get; set; }
    }

    public static class WsBrokerExceptions
    {
        public static readonly string INVALID_INPUT_CODE = "INVALID_INPUT";
        public static readonly string PARTIAL_HOST_VERSION_MISMATCHED_MSG = "Incompatible hostVersion";
    }
}
