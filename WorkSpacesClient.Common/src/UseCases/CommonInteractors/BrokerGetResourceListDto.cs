/*
 * Holds a settable sequence of StreamableResource items in its Response property.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonGateways;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public class BrokerGetResourceListDto
    {
        public IEnumerable<StreamableResource> Response { get; set; }
    }
}
