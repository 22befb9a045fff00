using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// Checks for updates and resolves the feed URL.
    /// </summary>
    public interface IDesktopUpdateGateway
    {
        /// <summary>
        /// Runs an update check with the current feed.
        /// </summary>
        void CheckForUpdates();

        /// <summary>
        /// Rebuilds the feed URL from the endpoint, realm and region; an orgName selects the
        /// organisation's custom feed, null the default one.
        /// </summary>
        void RefreshFeedURL(string feedEndpoint, string realm, string endPointRegion, string orgName = null);

        /// <summary>
        /// Checks the entire chain of Overrides from Beta, Cadet, Custom Branding
        /// </summary>
        /// <returns></returns>
        Task<Constants.Constants.CustomOverride.OverideStatus> CheckIfCustomUpdateURLExists(string customUpdateURL, string realm, string endPointRegion, string orgName);

        /// <summary>
        /// Checks to see whether the update feature is disabled externally.
        /// For example in an embedded client. by an IT admin
        /// </summary>
        bool IsUpdateDisabledExternally();
    }
}
