/*
 * Implements the update interactor with methods that do nothing, so no update check or state
 * tracking takes place.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonInteractors;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
    public class EmptyDesktopUpdateInteractor : IDesktopUpdateInteractor
    {
        public void CheckForUpdates() { }
        public void StateChanged(object sender, StateManagerArgs args) { }
    }
}
