/*
 * Holds a broker's answer to a resource allocation: a wrapper carries the response, which records
 * a retry flag, a seconds value and a protocol that only subclasses can set.
 */
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class BrokerAllocateResourceDto
    {
        public BrokerAllocateResourceResponseDto ResponseDto { get; set; }
    }
    public class BrokerAllocateResourceResponseDto
    {
        /// <summary>
        /// The protected default leaves Retry false and TimeSeconds 0, and Protocol keeps its
        /// default until a subclass sets it.
        /// </summary>
        protected BrokerAllocateResourceResponseDto()
        {
            Retry    = false;
            TimeSeconds = 0;
        }

        public BrokerAllocateResourceResponseDto(bool retry, int timeSeconds)
        {
            Retry    = retry;
            TimeSeconds = timeSeconds;
        }
        
        public Protocols Protocol { get; protected set; }
        public bool Retry { get; }
        public int TimeSeconds { get; }
    }
}
