using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase
{
    /// <summary>
    /// Decides from the allocation response whether the client can use the desktop's protocol.
    /// </summary>
    public interface IProtocolAvailability
    {
        /// <summary>
        /// Determines protocol availability from the information the allocation attempt provides about the workspace.
        /// </summary>
        /// <param name="prepareResourceResult"></param>
        /// <returns>true if protocol usable</returns>
        bool IsProtocolAvailable(BrokerAllocateResourceResponseDto prepareResourceResult);
    }
}
