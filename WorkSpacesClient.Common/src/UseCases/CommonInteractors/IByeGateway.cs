/*
 * Sends an asynchronous bye call carrying an authId to the given url.
 */
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public interface IByeGateway
    {
        Task Bye(string authId, string url);
    }
}
