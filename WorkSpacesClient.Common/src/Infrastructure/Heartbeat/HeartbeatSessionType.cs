/*
 * Internal enum that tells Sso heartbeat sessions apart from Noop ones.
 */
namespace WorkSpacesClient.Common.Infrastructure.Heartbeat
{
    internal enum HeartbeatSessionType
    {
        Sso,
        Noop
    }
}
