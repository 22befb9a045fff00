/*
 * Event data sent to ResourceChanged listeners: the workspace state, protocol, resource id and a
 * permission map that the sender fills in.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Constants;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class ResourceProperties : EventArgs
    {
        public Dictionary<ResourcePermission, bool> CurrentResourcePermissions { get; }

        public WorkspaceState CurrentWorkspaceState { get; internal set; }

        public string ResourceId { get; internal set; }

        public Entity.Protocols Protocol { get; internal set; }

        public ResourceProperties()
        {
            // The map is created empty here. The sender adds the entries before raising the event.
            CurrentResourcePermissions = new Dictionary<ResourcePermission, bool>();
        }
    }
}
