/*
 * Explicit values 1 through 6 fix each disconnect cause's number. HeartbeatFailure (5) is the only
 * cause not tied to a user action.
 */
namespace WorkSpacesClient.Common.Services.Metrics
{
    public enum AppDisconnectAction
    {
        DisconnectByUser = 1,
        RebootByUser = 2,
        RebuildByUser = 3,
        ChangeComputeTypeByUser = 4,
        HeartbeatFailure = 5,
        TerminateByUser = 6
    }
}
