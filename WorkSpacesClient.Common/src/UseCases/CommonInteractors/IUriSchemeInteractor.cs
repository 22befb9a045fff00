using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    /// <summary>
    /// Handles activation through the URI scheme.
    /// </summary>
    public interface IUriSchemeInteractor
    {
        /// <summary>
        /// Check whether the currently running application or another app shouldn't interrupt the current session with uri scheme activation
        /// </summary>
        /// <returns></returns>
        public bool ShouldNotInterruptCurrentSession();

        /// <summary>
        /// Process the startUpConfigDto from a URI scheme activation
        /// Parse the KeyValuePairs and apply behavior
        /// </summary>
        /// <param name="startUpConfigDto"></param>
        /// <returns></returns>
        StartUpConfigDto ProcessStartUpConfigDto(StartUpConfigDto startUpConfigDto);
    }
}
