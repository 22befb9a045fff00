using System;
using System.Threading;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.Authenticate.Heartbeat;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.Infrastructure
{
    /// <summary>
    /// Actions the user may take on a resource. UNKNOWN covers values the code does not recognise.
    /// </summary>
    public enum ResourcePermission
    {
        CONNECT,
        INCREASE_VOLUME_SIZE,
        // Please keep this enum type definition in sync
        // with the allowed action list from the resource description received from the GetResource API response
        CHANGE_COMPUTE_TYPE,
        MODIFY_RUNNING_MODE_PROPERTIES,
        REBOOT,
        REBUILD,
        UNKNOWN
    }

    /// <summary>
    /// Holds the current resource and its allowed actions; ResourceChanged fires with new
    /// properties after a refresh.
    /// </summary>
    public interface IResourceManager
    {
        /// <summary>
        /// Keyed by ResourcePermission; a missing key should be treated as not granted.
        /// </summary>
        Dictionary<ResourcePermission, bool> ResourcePermissions { get; }
        StreamableResource CurrentResource { get; }
        event EventHandler<ResourceProperties> ResourceChanged;
        Task UpdateResourceAsync();
        /// <summary>
        /// Fetches the resource and can be cancelled; UpdateResourceAsync refreshes
        /// CurrentResource.
        /// </summary>
        Task<StreamableResource> GetResourceAsync(CancellationToken cancellationToken);
        Task<Dictionary<DirectoryPermission, bool>> getCurrentDirectoryPermission();
        Dictionary<InSessionPermission, bool> getCurrentInSessionPermission();
    }
}
