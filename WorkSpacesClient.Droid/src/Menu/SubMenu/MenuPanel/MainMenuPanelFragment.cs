/*
 * The drawer's top-level panel: its navigation button closes the whole drawer, and each menu
 * update replaces its entire list.
 */
using System.Collections.Generic;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuItem;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuPanel
{
    public class MainMenuPanelFragment : BaseMenuPanelFragment
    {
        public MainMenuPanelFragment(List<MenuEntry> mainMenuEntryList) : base(mainMenuEntryList)
        {
        }

        /// <summary>
        /// Starts empty; entries arrive with the next menu update.
        /// </summary>
        public MainMenuPanelFragment() : base(new List<MenuEntry>())
        {
        }
        protected override void SetupNavigationControls()
        {
            NavigationButton.SetImageResource(Resource.Drawable.Menu_Back_Button_);
            NavigationButton.Click += (sender, args) => 
            {
                ((MainActivity)Activity).MenuHandler.CloseDrawer();
            };
        }

        protected override void HandleMenuUpdate(object sender, List<MenuEntry> list)
        {
            RefreshMenuList(list);
        }
    }
}
