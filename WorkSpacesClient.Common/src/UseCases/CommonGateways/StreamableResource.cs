/*
 * Describes one resource the broker listed for the user. It keeps the raw details and takes the
 * display name and the pending actions from them. The protocol comes from the authorized actions:
 * Highlander is used when any action's user-input protocol values contain Highlander's name.
 * Otherwise, including when no action lists protocols, it falls back to PCoIP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources;

namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public class StreamableResource
    {
        public StreamableResource(
            string resourceId,
            ResourceDetails resourceDetails,
            string resourceType,
            WorkspaceState workspaceState,
            List<ActionsAuthorized> actionsAuthorized,
            int pollingInterval)
        {
            // A blank id throws ArgumentNullException without a parameter name.
            if (string.IsNullOrWhiteSpace(resourceId))
            {
                throw new ArgumentNullException();
            }

            ResourceId = resourceId;
            ResourceDetails = resourceDetails;
            // resourceDetails is dereferenced here, so it must not be null.
            ResourceName = resourceDetails.WorkSpaceName;
            ResourceType = resourceType;
            WorkspaceState = workspaceState;
            // The comma list is split without trimming, so "A,B" gives two entries and "A, B"
            // gives "A" and " B". A blank value gives an empty sequence.
            PendingActions = !string.IsNullOrWhiteSpace(resourceDetails.PendingActions)
                ? resourceDetails.PendingActions.Split(',').ToList()
                : Enumerable.Empty<string>();
            ActionsAuthorized = actionsAuthorized;
            PollingIntervalInSeconds = pollingInterval;
            // The match is an exact, case-sensitive comparison with
            // Protocols.Highlander.ToString(). Actions with null ActionUserInput, null Protocols
            // or null Values are skipped. actionsAuthorized itself must not be null.
            if (actionsAuthorized.Where(p => p.ActionUserInput?.Protocols != null)
                .Any(p => p.ActionUserInput.Protocols.Values != null && p.ActionUserInput.Protocols.Values.Any(t => t == Protocols.Highlander.ToString())))
            {
                Protocol = Protocols.Highlander;
            }
            else
            {
                Protocol = Protocols.Pcoip;
            }
        }

        public string ResourceId { get; private set; }
        public string ResourceName { get; private set; }
        public string ResourceType { get; private set; }
        public WorkspaceState WorkspaceState { get; private set; }
        public IEnumerable<string> PendingActions { get; private set; }
        public List<ActionsAuthorized> ActionsAuthorized { get; private set; }
        /// <summary>
        /// This is the only property with a public setter, so the polling interval can be changed
        /// after construction.
        /// </summary>
        public int PollingIntervalInSeconds { get; set; }
        public Protocols Protocol { get; private set; }
        public ResourceDetails ResourceDetails { get; private set; }
    }
}
