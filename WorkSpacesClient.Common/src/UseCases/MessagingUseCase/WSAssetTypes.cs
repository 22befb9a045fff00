namespace WorkSpacesClient.Common.UseCases.MessagingUseCase
{
    /// <summary>
    /// List of all asset types, currently only present for Messaging
    /// </summary>
    public enum WSAssetTypes
    {
        /// <summary>
        /// Only one asset type exists; new types are added here.
        /// </summary>
        Messaging,
    }
}
