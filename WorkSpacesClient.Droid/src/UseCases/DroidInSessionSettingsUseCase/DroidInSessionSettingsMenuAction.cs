/*
 * Opens the in-session settings menu. Each handled action creates a new settings fragment and
 * shows it through the main activity's support fragment manager under a fixed tag; the action
 * context is not used.
 */
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.UseCases.MenuUseCase;

namespace WorkSpacesClient.Droid.UseCases.DroidInSessionSettingsUseCase
{
    public class DroidInSessionSettingsMenuAction : IActionHandler
    {
        private readonly MainActivity _mainActivity;

        public DroidInSessionSettingsMenuAction(MainActivity mainActivity)
        {
            _mainActivity = mainActivity;
        }

        public void HandleAction(ActionContext ac)
        {
            new DroidInSessionSettingsFragment().Show(_mainActivity.SupportFragmentManager, "DroidInSessionSettingsFragment");
        }
    }
}
