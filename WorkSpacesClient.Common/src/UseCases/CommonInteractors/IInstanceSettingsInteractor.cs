using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    /// <summary>
    /// Interface to handle all the Instance Settings Operation: does not depend on Client Mode
    /// </summary>
    public interface IInstanceSettingsInteractor
    {
        /// <summary>
        /// The active login mode; it can be set at runtime.
        /// </summary>
        LoginMode LoginMode { get; set; }
    }
}
