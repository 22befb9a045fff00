/*
 * The seven actions that can be requested on a resource, from CONNECT through
 * INCREASE_VOLUME_SIZE.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    public enum PerformResourceActionType
    {
        CONNECT, 
        REBOOT,
        REBUILD,
        TERMINATE,
        MODIFY_RUNNING_MODE_PROPERTIES,
        CHANGE_COMPUTE_TYPE,
        INCREASE_VOLUME_SIZE
    }
}
