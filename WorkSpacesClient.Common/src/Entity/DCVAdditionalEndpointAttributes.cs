// This file contains additional endpoint attribute settings that are not part of the client-broker-gateway-protocol.
// A new attribute that is expected to be included in response from WSB endpoints, but not part of WC-BGW protocol,
// should be added to this file.
namespace WorkSpacesClient.Common.Entity
{
    /// <summary>
    /// Extra endpoint attributes carried in broker responses outside the gateway protocol.
    /// </summary>
    public class DCVAdditionalEndpointAttributes
    {
        /// <summary>
        /// The lower-case name is kept as it is to match the json key.
        /// </summary>
        public string routingPath { get; set; }
        public override string ToString()
        {
            return "{ routingPath: " + routingPath + " }";
        }
    }
}
