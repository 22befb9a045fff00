using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    /// <summary>
    /// Session-level wrapper over the resources gateway.
    /// </summary>
    public interface IGetResourcesInteractor
    {
        /// <summary>
        /// Call the services, to get available resources list for the user.
        /// </summary>
        /// <returns>The available resource list.</returns>
        Task<BrokerGetResourceListDto> GetResources(Session session, CancellationToken cancellationToken = default);
    }
}
