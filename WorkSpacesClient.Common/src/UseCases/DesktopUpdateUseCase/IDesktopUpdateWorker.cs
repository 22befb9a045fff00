namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// Wraps the updater library's feed and check calls.
    /// </summary>
    public interface IDesktopUpdateWorker
    {
        /// <summary>
        /// Sets the feed url for the 
        /// Dependency brought in via Gateway
        /// </summary>
        /// <param name="feedUrl">URL of the xml file for the feed</param>
        void SetFeedURL(string feedUrl);

        /// <summary>
        /// Dependency intended for use by gateway
        /// </summary>
        void CheckForUpdates();

        /// <summary>
        /// Abstracts away the constant setting required by winSparkle
        /// </summary>
        /// <param name="feedUrl">URL of the xml file for the feed</param>
        void RefreshFeedURL(string feedUrl);
    }
}
