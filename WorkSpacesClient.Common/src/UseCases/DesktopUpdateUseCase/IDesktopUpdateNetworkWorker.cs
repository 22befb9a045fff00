using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    /// <summary>
    /// High level network check interface
    /// Useful for if we ever want to shift away from using URIs as the means to
    /// check whether a feed url exists
    /// </summary>
    public interface IDesktopUpdateNetworkWorker
    {
        /// <summary>
        /// Reports whether the update URL resolves to a feed.
        /// </summary>
        Task<Constants.Constants.CustomOverride.OverideStatus> CheckIfUpdateURLExists(string updateUrl);
    }
}
