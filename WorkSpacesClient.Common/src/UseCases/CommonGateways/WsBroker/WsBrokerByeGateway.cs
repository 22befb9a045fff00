/*
 * Finishes at once without contacting the broker; the auth ID and URL are ignored.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.CommonInteractors;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker
{
    public class WsBrokerByeGateway : IByeGateway
    {
        public Task Bye(string authId, string url)
        {
            return Task.FromResult(0);
        } 
    }
}
