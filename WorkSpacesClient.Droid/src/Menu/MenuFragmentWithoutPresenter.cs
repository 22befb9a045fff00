/*
 * Base bottom-sheet dialog fragment for menus. It applies a dialog style, opens the sheet fully
 * expanded, wires a close button and a title view from the inflated layout, and rebuilds itself
 * when the device locale changes. Subclasses inflate their layout through InflateView so it uses
 * the light theme.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;

namespace WorkSpacesClient.Droid.Menu
{
    public class MenuFragmentWithoutPresenter : BottomSheetDialogFragment
    {
	    /// <summary>
	    /// Only valid after OnViewCreated, since before that _titleView is still null.
	    /// </summary>
	    protected string Title { set => _titleView.Text = value; }

        private TextView _titleView;
        private Configuration _prevConfiguration;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle(StyleNormal, Resource.Style.DialogStyle);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
	        var dialog = (BottomSheetDialog)base.OnCreateDialog(savedInstanceState);

	        dialog.Behavior.State = BottomSheetBehavior.StateExpanded;
	        return dialog;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var closeBtn = (ImageView) view.FindViewById(Resource.Id.closeBtn);
            closeBtn.Click += delegate { Dismiss(); };
            _titleView = view.FindViewById<TextView>(Resource.Id.menu_title);

            // A copy of the current configuration is kept so that OnConfigurationChanged has a
            // baseline to diff against.
            _prevConfiguration = new Configuration(Resources.Configuration);
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
	        // Diff reports the fields that differ from the last seen configuration. The baseline
	        // is then refreshed so the next change compares against this one.
	        var diff = newConfig.Diff(_prevConfiguration);
            _prevConfiguration = new Configuration(newConfig);

            if ((diff & ConfigChanges.Locale) != 0)
            {
                HandleNewLocale();
            }
        }

        protected virtual void HandleNewLocale()
        {
            // Detaching and reattaching recreates the fragment's view, so the layout reloads
            // strings for the new locale. The commit tolerates state loss.
            Activity.SupportFragmentManager.BeginTransaction().Detach(this).Attach(this).CommitAllowingStateLoss();
        }

        protected View InflateView(LayoutInflater inflater, ViewGroup container, int viewId)
        {
            var themeWrapper = new ContextThemeWrapper(Activity, Resource.Style.WorkSpacesLightTheme);
            // CloneInContext makes the inflater resolve theme attributes from the light theme
            // instead of the activity's theme. The view is not attached to the container.
            return inflater.CloneInContext(themeWrapper).Inflate(viewId, container, false);
        }
    }
}
