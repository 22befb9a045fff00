/*
 * Keeps the current workspace resource and its permissions, and raises ResourceChanged when they
 * change. GetResourceAsync fetches resources for the authenticated session and stores the first
 * one. It then rebuilds the permission map from the actions the server authorizes and notifies
 * listeners when the workspace state or any permission differs from the last snapshot.
 * State-manager events cause a refresh once streaming is active, and in-session permission events
 * always cause a notification. Listeners are invoked on a thread-pool thread with a copied
 * permission map.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class ResourceManager : IResourceManager
    {
        private readonly ISessionManager _sessionManager;
        private readonly IGetResourcesInteractor _getResourcesInteractor;
        /// <summary>
        /// Snapshot of the permissions last found to differ. HasResourcesChanged compares against
        /// it to decide whether to notify.
        /// </summary>
        private ImmutableDictionary<ResourcePermission, bool> _currentPermissions { get; set; }
        private WorkspaceState _currentWorkspaceState { get; set; }
        private Entity.Protocols _currentProtocol { get; set; }
        private string _resourceId { get; set; }
        private readonly ISettingsInteractor _settingsInteractor;   
        public StreamableResource CurrentResource { get; private set; }
        public event EventHandler<ResourceProperties> ResourceChanged;
        /// <summary>
        /// Rebuilt as a new dictionary on each permission update, with every ResourcePermission key
        /// present.
        /// </summary>
        public Dictionary<ResourcePermission, bool> ResourcePermissions { get; private set; }
        public ResourceManager(ISessionManager sessionManager,
            IGetResourcesInteractor getResourcesInteractor,
            IStateManager stateManager,
            ISettingsInteractor settingsInteractor)
        {
            _sessionManager = sessionManager;
            _getResourcesInteractor = getResourcesInteractor;
            ResourcePermissions = GetNewPermissionsDictionary();
            _currentPermissions = GetNewPermissionsDictionary().ToImmutableDictionary();
            // Subscribing in the constructor means updates start as soon as the manager exists.
            stateManager.StateChanged += StateManagerStateChanged;
            _settingsInteractor = settingsInteractor;
            settingsInteractor.InSessionPermissionsChanged += InSessionPermissionChanged;
        }

        private void StateManagerStateChanged(object sender, StateManagerArgs e)
        {
            // StateManager fills in every WorkspaceAppState key, so this indexer finds the key.
            // The branch runs on any state change while streaming is true, not only on the change
            // to streaming.
            if (e.CurrentStates[WorkspaceAppState.Streaming] == true)
            {
                // usually, we cannot reach this state unless we change the workspace state to healthy
                // which will enable all authorized permission.
                _currentWorkspaceState = WorkspaceState.WORKSPACE_STATE_HEALTHY;

                // Recomputes permissions from the last fetched resource under the healthy state,
                // so the gated actions can become enabled again.
                UpdateResoucePermssions(CurrentResource?.ActionsAuthorized);
                Notify();
            }
        }

        private static Dictionary<ResourcePermission, bool> GetNewPermissionsDictionary()
        {
            var newDictionary = new Dictionary<ResourcePermission, bool>();

            // Every permission starts as false, and only the server's authorized actions turn
            // entries on.
            foreach (var permission in (ResourcePermission[])Enum.GetValues(typeof(ResourcePermission)))
            {
                newDictionary.Add(permission, false);
            }

            return newDictionary;
        }

        /*
         * Limitation: This function can NOT be used by multi-caller parallelly.
         * The callers can be the authentication result handler, or periodic
         * workspace health checking job, user's context menu item click,
         * and any other menu triggered API call. 
         * 
         * We need to make sure the caller should call this function after
         * previous calls to not overwrite each other's result. If there is 
         * demand of parallel resource update, we can store the date of last
         * remote return and discard the formerly returned dictionary to ensure
         * reliability. 
         */
        public async Task UpdateResourceAsync()
        {
            try
            {
                // Any WorkspacesClientException has already been logged inside GetResourceAsync
                // and is swallowed here. Other exception types still propagate.
                await GetResourceAsync(default).ConfigureAwait(false);
            }
            catch (WorkspacesClientException)
            {

            }
        }

        public async Task<StreamableResource> GetResourceAsync(CancellationToken cancellationToken)
        {
            try
            {
                // Fails fast without calling the broker when the session has no successful
                // authentication.
                if (_sessionManager.CurrentSession.SuccessfulAuthentication == null)
                {
                    Log.Error("Skipping GetResources call. Not authenticated.");
                    throw new WorkspacesClientException(ErrorCode.NotAuthenticated);
                }
                BrokerGetResourceListDto resourceResultDto = await _getResourcesInteractor.GetResources(_sessionManager.CurrentSession, cancellationToken).ConfigureAwait(false);

                ThrowIf.Argument.IsNull(resourceResultDto.Response, "resourceResponse");
                // Only the first returned resource is used. An empty list leaves it null, and the
                // null check then rejects it.
                var resource = resourceResultDto.Response.FirstOrDefault();
                ThrowIf.Argument.IsNull(resource, nameof(resource));

                CurrentResource = resource;
                UpdateAndNotifyIfNeeded(resource);
                return CurrentResource;
            }
            catch (WorkspacesClientException e)
            {
                // When the server reports no resource, every permission is switched off and
                // listeners are notified before the exception is rethrown.
                if (e.ErrorCode.Equals(ErrorCode.GetResourceNoResourceFound))
                {
                    var resources = ResourcePermissions.Keys.ToList();
                    foreach (var resource in resources)
                    {
                        ResourcePermissions[resource] = false;
                    }
                    Notify();
                }
                Log.Error($"Error while Calling resource updates: {e}");
                throw;
            }
        }
        /// <summary>
        /// Stores the protocol, resource id and state, then recomputes permissions. It notifies
        /// only when the state changed or a permission differs from the snapshot.
        /// </summary>
        private void UpdateAndNotifyIfNeeded(StreamableResource resource)
        {
            bool needUpdate = false;
            if (resource == null)
            {
                return;
            }
            var actionsAuthorized = resource.ActionsAuthorized;
            _currentProtocol = resource.Protocol;
            _resourceId = resource.ResourceId;
            if (resource.WorkspaceState != _currentWorkspaceState)
            {
                needUpdate = true;
                _currentWorkspaceState = resource.WorkspaceState;
            }

            UpdateResoucePermssions(actionsAuthorized);
            // The state check comes first, so a state change notifies even when the permissions
            // are unchanged. HasResourcesChanged is then skipped, and its snapshot is not
            // refreshed.
            if (needUpdate || HasResourcesChanged())
            {
                Notify();
            }
        }

        /// <summary>
        /// Example: the actions REBOOT and FOO arrive while the state is REBOOTING. REBOOT becomes
        /// false because the state is ongoing, FOO is logged and skipped, and every other
        /// permission stays false.
        /// </summary>
        private void UpdateResoucePermssions(List<ActionsAuthorized> actionsAuthorized)
        {
            ResourcePermissions = GetNewPermissionsDictionary();
            if (actionsAuthorized == null || actionsAuthorized.Count == 0)
            {
                return;
            }

            foreach (var permission in actionsAuthorized)
            {
                // Enum.TryParse is case-sensitive here, so action names must match the enum member
                // names exactly.
                if (!Enum.TryParse(permission.ActionType, out ResourcePermission resourcePermission))
                {
                    Log.Warning("Could not recognize the permission from server: " + permission.ActionType);
                    continue;
                }

                // These five actions are gated on there being no pending actions and no ongoing
                // state. Any other recognized action is simply enabled.
                if (resourcePermission == ResourcePermission.REBOOT
                    || resourcePermission == ResourcePermission.REBUILD
                    || resourcePermission == ResourcePermission.CHANGE_COMPUTE_TYPE
                    || resourcePermission == ResourcePermission.INCREASE_VOLUME_SIZE
                    || resourcePermission == ResourcePermission.MODIFY_RUNNING_MODE_PROPERTIES)
                {
                    // Disable reboot, rebuild, changeComputeType, increaseVolumeSize, switchRunningMode permission for 
                    // scenario below: 
                    // 1. when having non-empty pending action
                    // 2. during ongoing state: rebuilding, rebooting, suspending, resuming, pending
                    ResourcePermissions[resourcePermission] =
                        !CurrentResource.PendingActions.Any() && (!IsOngoingState(_currentWorkspaceState));
                    
                }
                else
                {
                    ResourcePermissions[resourcePermission] = true;
                }
            }
        }

        /// <summary>
        /// Only these five states count as ongoing. All other states, including the healthy one,
        /// leave the gated actions available.
        /// </summary>
        private bool IsOngoingState(WorkspaceState workspaceState)
        {
            return workspaceState.Equals(WorkspaceState.WORKSPACE_STATE_PENDING)
                   || workspaceState.Equals(WorkspaceState.WORKSPACE_STATE_REBOOTING)
                   || workspaceState.Equals(WorkspaceState.WORKSPACE_STATE_REBUILDING)
                   || workspaceState.Equals(WorkspaceState.WORKSPACE_STATE_RESUMING)
                   || workspaceState.Equals(WorkspaceState.WORKSPACE_STATE_SUSPENDING);
        }

        /// <summary>
        /// Returns true at the first key whose value differs, and replaces the snapshot at that
        /// moment. An unchanged map returns false and keeps the old snapshot.
        /// </summary>
        private bool HasResourcesChanged()
        {
            foreach (var permission in _currentPermissions)
            {
                if (_currentPermissions[permission.Key] != ResourcePermissions[permission.Key])
                {
                    _currentPermissions = ResourcePermissions.ToImmutableDictionary();
                    return true;
                }
            }
            return false;
        }

        private ResourceProperties GetCurrentResourceProperties()
        {
            ResourceProperties resourceProp = new ResourceProperties
            {
                CurrentWorkspaceState = _currentWorkspaceState,
                Protocol = _currentProtocol,
                ResourceId = _resourceId,
            };
            // Copies the entries into the event's own dictionary, so a later rebuild of
            // ResourcePermissions does not alter arguments already handed out.
            foreach (var permission in ResourcePermissions)
            {
                resourceProp.CurrentResourcePermissions.Add(permission.Key, permission.Value);
            }
            return resourceProp;
        }
        protected virtual void Notify()
        {
            // The arguments are built on the calling thread before the task is queued, so they
            // reflect the state at the time of the call.
            var args = GetCurrentResourceProperties();
            Task.Run(() =>
            {
                try
                {
                    // Handlers run on a thread-pool thread. Any exception they throw is logged and
                    // not rethrown.
                    ResourceChanged?.Invoke(this, args);
                }
                catch (Exception e)
                {
                    Log.Error($"Error while invoking the menu rendering: {e}");
                }
            });
        }
        public async Task<Dictionary<DirectoryPermission, bool>> getCurrentDirectoryPermission()
        {
            Dictionary<DirectoryPermission, bool> currentDirectoryPermissions = new Dictionary<DirectoryPermission, bool>();
            if (_sessionManager.CurrentSession != null)
            {
                // Blocks on both setting lookups with .Result, even though the method is declared
                // async.
                var isEnable = _settingsInteractor.GetAdminAutoLogUploadSettingAsync().Result;

                var resetSaveCredentialSetting = _settingsInteractor.GetRememberMeAdminSettingAsync(_settingsInteractor.GetCurrentRegistration(), false).Result;

                currentDirectoryPermissions.Add(DirectoryPermission.LOG_UPLOAD, isEnable);
                currentDirectoryPermissions.Add(DirectoryPermission.RECONNECT, resetSaveCredentialSetting);
            }
            else
            {
                currentDirectoryPermissions.Add(DirectoryPermission.LOG_UPLOAD, false);
                currentDirectoryPermissions.Add(DirectoryPermission.RECONNECT, false);
            }

            return currentDirectoryPermissions;
        }
        public Dictionary<InSessionPermission, bool> getCurrentInSessionPermission()
        {
            Dictionary<InSessionPermission, bool> currentInSessionPermissions = _settingsInteractor.GetInSessionPermissions();
            return currentInSessionPermissions;
        }
        /// <summary>
        /// Notifies listeners with the current resource properties, not with an updated in-session
        /// map.
        /// </summary>
        public void InSessionPermissionChanged(object sender, EventArgs args)
        {
            Notify();
        }
    }
}
