/*
 * Sends a typed resource action for one resource, together with session credentials, expiry and an
 * endpoint list, tagged with a metrics Operation.
 */
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction
{
    public interface IPerformResourceActionGateway
    {
        /// <summary>
        /// TUserInput must be a reference type.
        /// </summary>
        Task PerformResourceAction<TUserInput>(ResourceAction<TUserInput> action, string resourceId, string sessionId, string authToken, string expiry, List<(string, GenericEndpointType)> urls, Operation operation) where TUserInput : class;
    }
}
