/*
 * Response shapes for broker resource actions: the allocate response adds a session context to a
 * generic typed action result on the base broker response.
 */
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    public class AllocateResourceResponse : DoActionResponse<AllocateResourceResult>
    {
        public SessionContext SessionContext { get; set; }
    }

    public class DoActionResponse<T> : WsBrokerResponse where T : class
    {
        public DoActionResult<T> ActionResult { get; set; }
    }
}
