/*
 * Menu action that finds the in-session fragment in MainActivity by its tag and asks it to toggle
 * the keyboard.
 */
using WorkSpacesClient.Droid.InSession.UI;
using WorkSpacesClient.Common.UseCases.MenuUseCase;

namespace WorkSpacesClient.Droid.Menu.Action
{
    public class ToggleKeyboardMenuAction: IActionHandler
    {
        private readonly MainActivity _mainActivity;

        public ToggleKeyboardMenuAction(MainActivity mainActivity)
        {
            _mainActivity = mainActivity;
        }

        public void HandleAction(ActionContext ac)
        {
            // Found by this tag string, so it must match the tag used when the fragment was added.
            var inSessionFragment = (InSessionFragment)_mainActivity.SupportFragmentManager.FindFragmentByTag("InSessionFragment");

            inSessionFragment.onKeyboardAction();
        }
    }
}
