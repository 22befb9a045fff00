/*
 * Takes menus rendered by the menu use case and hands their entries to the activity's menu
 * handler, queued on the Android main thread.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using Xamarin.Essentials;

namespace WorkSpacesClient.Droid.Menu
{
    public class DroidMenu : IMenuPresenterOutput
    {
        private readonly MainActivity _activity;

        public DroidMenu(MainActivity activity)
        {
            _activity = activity;
        }

        public void RenderMenu(MenusDto menu)
        {
            MainThread.BeginInvokeOnMainThread(() => _activity.MenuHandler.SyncMenu(menu.Menu));
        }
    }
}
