/*
 * Holds a settable LoginMode value and has no logic of its own.
 */
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.CommonInteractors
{
    public class InstanceSettingsInteractor : IInstanceSettingsInteractor
    {
        public LoginMode LoginMode { get; set; }
    }
}
