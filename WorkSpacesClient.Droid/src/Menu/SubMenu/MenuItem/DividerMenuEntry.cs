/*
 * A separator row with no data: every base field is null, its click does nothing, and the list
 * adapter reports it as disabled.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using System;

namespace WorkSpacesClient.Droid.Menu.SubMenu.MenuItem
{
    public class DividerMenuEntry : MenuEntry
    {
        public DividerMenuEntry() : base(null, null, null, null)
        {
        }

        public override int Type => TypeDivider;

        public override void Click()
        {
        }
    }
}
