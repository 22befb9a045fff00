/*
 * Treats a prepared workspace as usable on this device only when the broker response exists and
 * its protocol is Protocols.Pcoip; a null response counts as unavailable.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.PrepareWorkspaceUseCase;

namespace WorkSpacesClient.Droid.UseCases.ProtocolAvailability
{
    public class DroidProtocolAvailability : IProtocolAvailability
    {
        public bool IsProtocolAvailable(BrokerAllocateResourceResponseDto prepareResourceResult)
        {
            if (prepareResourceResult == null)
            {
                return false;
            }

            return prepareResourceResult.Protocol == Protocols.Pcoip;
        }
    }
}
