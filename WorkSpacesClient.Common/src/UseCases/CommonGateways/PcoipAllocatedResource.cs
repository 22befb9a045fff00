/*
 * Carries the PCoIP gateway targets from an allocation reply and marks the result as using the
 * PCoIP protocol.
 */
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class PcoipAllocatedResource : BrokerAllocateResourceResponseDto
    {
        public PcoipAllocatedResource(IEnumerable<PcoipTarget> targets)
        {
            Targets = targets;
            Protocol = Entity.Protocols.Pcoip;
        }

        public IEnumerable<PcoipTarget> Targets { get; private set; }
    }
}
