namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    /// <summary>
    /// This is the public lookup keyed by RemoteConfigurationType, with one configuration for each
    /// enum member.
    /// </summary>
    public interface IRemoteConfigurationManager
    {
        /// <summary>
        /// Retrieves the extended resource path for the specified type.
        /// </summary>
        /// <param name="type">The type of remote configuration.</param>
        /// <returns>The extended resource path as a string.</returns>
        string GetExtendedResourcePath(RemoteConfigurationType type);

        /// <summary>
        /// Retrieves the extended resource version for the specified type.
        /// </summary>
        /// <param name="type">The type of remote configuration.</param>
        /// <returns>The extended resource version as a float.</returns>
        float GetExtendedResourceVersion(RemoteConfigurationType type);

        /// <summary>
        /// Retrieves the base resource version for the specified type.
        /// </summary>
        /// <param name="type">The type of remote configuration.</param>
        /// <returns>The base resource version as a float.</returns>
        float GetBaseResourceVersion(RemoteConfigurationType type);
    }
}
