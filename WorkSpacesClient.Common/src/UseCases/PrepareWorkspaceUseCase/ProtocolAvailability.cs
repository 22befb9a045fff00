using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Desktop rule: the session factory builds PCoIP, WSP and DCV sessions, so any allocation
    /// response is usable; a null response is not. Platforms that stream fewer protocols register
    /// their own implementation.
    /// </summary>
    public class ProtocolAvailability : IProtocolAvailability
    {
        public bool IsProtocolAvailable(BrokerAllocateResourceResponseDto prepareResourceResult)
        {
            return prepareResourceResult != null;
        }
    }
}
