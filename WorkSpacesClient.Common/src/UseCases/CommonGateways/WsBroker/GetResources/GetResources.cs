/*
 * Request and response shapes for listing a user's resources. A request carries the session
 * context, a separate token, an optional user name and filters. Each returned resource has its id,
 * type, state, descriptive details, and the actions it allows. Each action can describe the user
 * input it accepts (allowed values and when it becomes available), which drives the action
 * requests sent later. The response also carries a polling interval and an updated session
 * context.
 */
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.Common;

namespace WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.GetResources
{
    /// <summary>
    /// Separate from the AuthToken type that SessionContext holds; Expires is kept as the raw
    /// string and never parsed here.
    /// </summary>
    public class AuthToken
    {
        public string Value { get; set; }
        public string Expires { get; set; }
    }

    public class Filter
    {
        public string FilterType { get; set; }
        public string FilterValue { get; set; }
    }

    public class GetResourcesRequest
    {
        public string Version { get; set; }
        public string UserName { get; set; }
        public SessionContext SessionContext { get; set; }
        public AuthToken AuthToken { get; set; }
        /// <summary>
        /// Each filter pairs a type with a single value, both free strings.
        /// </summary>
        public List<Filter> Filters { get; set; } 
    }

    public class ActionsAuthorized
    {
        public string ActionDetails { get; set; }
        public string ActionType { get; set; }
        public List<string> ActionClientInput { get; set; }
        /// <summary>
        /// Each property describes one kind of input the action accepts; properties for inputs that
        /// do not apply to an action stay null.
        /// </summary>
        public ActionUserInput ActionUserInput { get; set; }
        public string AvailableTime { get; set; }
    }

    public class ActionUserInput
    {
        public ActionUserInputItem Protocols { get; set; }

        public ActionUserInputItem NewRootVolumeSizeInGib { get; set; }
        public ActionUserInputItem NewUserVolumeSizeInGib { get; set; }
        public ActionUserInputItem NewComputeUpgradeType { get; set; }
        public ActionUserInputItem NewComputeDowngradeType { get; set; }
        public ActionUserInputItem NewRunningMode { get; set; }
    }

    public class ActionUserInputItem
    {
        public string Type { get; set; }
        public List<string> Values { get; set; }
        public string AvailableTime { get; set; }
    }

    public class ResourceDetails
    {
        public string WorkSpaceName { get; set; }
        public string ComputeType { get; set; }
        public string IpAddress { get; set; }
        public string Ipv6Address { get; set; }
        /// <summary>
        /// Sizes come as strings, so any numeric comparison needs parsing first.
        /// </summary>
        public string RootVolumeSizeInGiB { get; set; }
        public string UserVolumeSizeInGiB { get; set; }
        public string RunningMode { get; set; }
        public string PendingActions { get; set; }
        public string CreationTime { get; set; }
        public string WorkSpaceOperatingSystemType { get; set; }
        public string WorkSpaceOperatingSystemName { get; set; }
    }

    public class Resource
    {
        public List<ActionsAuthorized> ActionsAuthorized { get; set; }
        public ResourceDetails ResourceDetails { get; set; }
        public string ResourceId { get; set; }
        public string ResourceType { get; set; }
        public string State { get; set; }
    }

    public class PollingConfiguration
    {
        /// <summary>
        /// An int, so a response that omits the field deserializes to 0.
        /// </summary>
        public int PollingIntervalSeconds { get; set; }
    }

    public class GetResourcesResponse : WsBrokerResponse
    {
        public List<Resource> Resources { get; set; }
        public PollingConfiguration PollingConfiguration  { get; set; }
        public SessionContext SessionContext { get; set; }
    }
}
