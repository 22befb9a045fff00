using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    /// <summary>
    /// This is internal, so only this assembly sees it, while callers outside go through
    /// IRemoteConfigurationManager by type.
    /// </summary>
    internal interface IRemoteConfiguration
    {
        /// <summary>
        /// Updates the configuration with the specified list of endpoints.
        /// </summary>
        /// <param name="endpoints">A tuple containing endpoint URLs and their corresponding types.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        Task<bool> Update(List<(string url, GenericEndpointType endpointType)> endpoints);
        string ExtendedResourcePath { get; }
        /// <summary>
        /// The versions are floats, so comparing them for equality can miss values that are not
        /// exactly representable.
        /// </summary>
        float ExtendedResourceVersion { get; }
        float BaseResourceVersion { get; }
    }
}
