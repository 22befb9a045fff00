/*
 * Adapts a list of menu entries to a ListView with two row kinds, dividers and items. Item rows
 * are bound from each entry's DTO: a title, an optional description, an icon resolved from its
 * path to a drawable resource, and a spoken description for network-state icons. Dividers get
 * their own layout, no binding and no click.
 */
using WorkSpacesClient.Common.Extensions;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Droid.Menu.SubMenu.MenuItem;

namespace WorkSpacesClient.Droid.Menu.SubMenu
{
    public class MenuListAdapter : ArrayAdapter
    {
        private Context _context;
        /// <summary>
        /// Count and GetView read this list, not the base adapter's storage.
        /// </summary>
        private List<MenuEntry> _menuList = new List<MenuEntry>();

        public List<MenuEntry> MenuList
        {
            get => _menuList;
            set
            {
                _menuList = value;
                // Without this notification, the ListView would keep drawing the old rows.
                NotifyDataSetChanged();
            }
        }

        public MenuListAdapter(Context context) : base(context, 0)
        {
            _context = context;
        }
    
        public override int Count => _menuList.Count;
        /// <summary>
        /// Matches the two entry types, whose values 0 and 1 serve directly as view-type indices.
        /// </summary>
        public override int ViewTypeCount => 2;
        public override int GetItemViewType(int position)
        {
            return _menuList[position].Type;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The ListView hands back a recycled view only of the same view type, so a non-null
            // convertView at a divider position is already a divider layout.
            if (convertView == null)
            {
                var li = LayoutInflater.From(_context);
                if (GetItemViewType(position) == MenuEntry.TypeDivider)
                {
                    // A new divider is returned at once because it has nothing to bind.
                    return li.Inflate(Resource.Layout.view_menu_divider, parent, false);
                }
                convertView = li.Inflate(Resource.Layout.sub_menu_item, parent, false);
            }
            else
            {
                if (GetItemViewType(position) == MenuEntry.TypeDivider)
                {
                    return convertView;
                }
            }

            var tvText = convertView.FindViewById<TextView>(Resource.Id.menu_item_title);
            var ivIcon = convertView.FindViewById<ImageView>(Resource.Id.menu_item_icon);
            var tvDescription = convertView.FindViewById<TextView>(Resource.Id.menu_item_description);
            var item = _menuList[position];

            // Item rows are read through their DTO; only dividers are built without one, and they
            // return before this point.
            tvText.Text = item.SubMenuDto.Text;
            // Visibility is set in both branches because a recycled row may still carry the
            // previous row's state.
            if (item.SubMenuDto.Description.IsNullOrEmpty())
            {
                tvDescription.Visibility = ViewStates.Gone;
            }
            else
            {
                tvDescription.Visibility = ViewStates.Visible;
                tvDescription.Text = item.SubMenuDto.Description;
            }

            // Remove the icon from previous list view row entry
            ivIcon.SetImageResource(default);
            // Cleared for the same reason, so a non-network row does not inherit a network
            // description.
            tvText.ContentDescription = null;
            if (!string.IsNullOrWhiteSpace(item.SubMenuDto.Icon))
            {
                // Icon path is written as relative path (e.g. Menu/Device.png).
                // Android Studio Bundle the icon images by the name (e.g. Device_Dark) instead of path. 
                var iconResourceId = ImageUtils.parseResourceIdFromPath(item.SubMenuDto.Icon);
                // A path that resolves to no drawable leaves the row with no icon and no
                // description.
                if (iconResourceId != ResourceUtils.INVALID_RESOURCE_ID)
                {
                    ivIcon.SetImageResource(iconResourceId);
                    // Only rows with a resolved icon get a network description; the call is made
                    // for every icon, but only network icons set one.
                    SetNetworkDescription(tvText, item.SubMenuDto.Icon);
                }
            }

            return convertView;
        }

        public override bool IsEnabled(int position)
        {
            if (GetItemViewType(position) == MenuEntry.TypeDivider)
            {
                return false;
            }

            return base.IsEnabled(position);
        }

        /// <summary>
        /// Returning false makes the ListView ask IsEnabled for each position, which is what keeps
        /// dividers unclickable.
        /// </summary>
        public override bool AreAllItemsEnabled()
        {
            return false;
        }

        // Set the network connection description read by talkback
        private void SetNetworkDescription(TextView menu, string iconName)
        {
            var sConnectionResponse = "";
            // Any other icon name leaves the state empty, and no description is set.
            if (iconName.EndsWith("Network_No.png"))
            {
                sConnectionResponse = "No network";
            }
            else if (iconName.EndsWith("Network_Connecting.png"))
            {
                sConnectionResponse = "Connecting";
            }
            else if (iconName.EndsWith("Network_Good.png"))
            {
                sConnectionResponse = "Healthy";
            }
            else if (iconName.EndsWith("Network_Warning.png"))
            {
                sConnectionResponse = "Unhealthy";
            }

            // Example: an icon path ending in Network_Good.png gives "Network, current connection:
            // Healthy". A path such as Menu/Device.png leaves the state empty, so the description
            // is cleared to null.
            menu.ContentDescription = sConnectionResponse == "" ? null : "Network, current connection: " + sConnectionResponse;
        }
    }
}
