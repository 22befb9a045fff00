using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Router out of registration once a code is accepted.
    /// </summary>
    public interface IRegistrationRouter
    {
        /// <summary>
        /// Navigate to the BeginPreSessionUseCase
        /// </summary>
        /// <param name="newSession">true if joined directly from automatically generated invite</param>
        /// <param name="startUpConfigDto">Startup configuration for authentication</param>
        void NavigateToBeginPresessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto);
    }
}
