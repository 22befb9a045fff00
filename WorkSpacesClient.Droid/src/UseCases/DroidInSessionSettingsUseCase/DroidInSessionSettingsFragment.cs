/*
 * Shows the in-session settings menu with two controls bound to external settings: a switch for
 * scroll direction and a spinner for screen resolution. When the view is created, each control is
 * loaded through a gateway resolved from the main activity's bootstrap. A change handler is then
 * attached that writes the new value back. A resolution change also asks the current session's
 * topology adapter to request a new topology.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.AppCompat.Widget;
using System;
using System.Text;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Droid.InSession;
using WorkSpacesClient.Droid.InSession.UI;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Droid.UseCases.DroidInSessionSettingsUseCase
{
    public class DroidInSessionSettingsFragment : MenuFragmentWithoutPresenter
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.droid_in_session_settings_menu);
        }

        /// <summary>
        /// Resolved in OnViewCreated; the cast of Activity to MainActivity there throws if this
        /// fragment is hosted by any other activity.
        /// </summary>
        private IExternalSettingsGateway _externalSettingsGateway;
        private Spinner _screenResolutionConfigSpinner;
        private SwitchCompat _scrollingConfigSwitch;
        /// <summary>
        /// Labels shown by the spinner. A spinner position is both the value stored in the screen
        /// resolution setting and the index used to look up the chosen label in the selection
        /// handler.
        /// </summary>
        private String[] _screenResolutionOptions;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _externalSettingsGateway = ((MainActivity)Activity).Bootstrap.Resolve<IExternalSettingsGateway>();

            _scrollingConfigSwitch = (SwitchCompat)view.FindViewById(Resource.Id.scrollingConfigSwitch);
            var scrollingConfigValue = _externalSettingsGateway.ReadExternalSetting<int>(ExternalSettingsNamespace.Settings,
                DroidExternalSettingsGateway.SCROLL_DIRECTION_KEY);
            // The setting is stored as an int: a stored 1 checks the switch, and any other stored
            // value leaves it unchecked.
            const int naturalScrollEnabled = 1;
            if (scrollingConfigValue == naturalScrollEnabled)
            {
                _scrollingConfigSwitch.Checked = true;
            }
            _scrollingConfigSwitch.ContentDescription = GetString(Resource.String.menu_settings_session_scrolling);
            // Subscribed only after the stored state has been applied, so setting Checked during
            // restore does not write the setting back.
            _scrollingConfigSwitch.CheckedChange += (sender, e) =>
            {
                int resultToSet = e.IsChecked ? naturalScrollEnabled : 0;
                _externalSettingsGateway.WriteExternalSetting<int>(ExternalSettingsNamespace.Settings,
                    DroidExternalSettingsGateway.SCROLL_DIRECTION_KEY, resultToSet);
            };

            _screenResolutionConfigSpinner = (Spinner)view.FindViewById(Resource.Id.screenResolutionConfigSpinner);
            _screenResolutionOptions = GenerateResolutionOptions();
            _screenResolutionConfigSpinner.Adapter = new ArrayAdapter(Context, global::Android.Resource.Layout.SimpleSpinnerDropDownItem, _screenResolutionOptions);
            var restoredScreenResolutionIndex = _externalSettingsGateway.ReadExternalSetting<int>(ExternalSettingsNamespace.Settings,
                DroidExternalSettingsGateway.ScreenResolutionKey);
            // If ScreenResolutionManager.IsIndexInRange rejects the stored index, the selection
            // falls back to 0, the default entry.
            restoredScreenResolutionIndex = ScreenResolutionManager.IsIndexInRange(restoredScreenResolutionIndex)
                ? restoredScreenResolutionIndex
                : 0;
            _screenResolutionConfigSpinner.SetSelection(restoredScreenResolutionIndex);
            _screenResolutionConfigSpinner.ContentDescription = GetString(Resource.String.menu_setting_screen_resolution_description);
            // Stores the spinner position, not a resolution, and updates the accessibility
            // description with the chosen label. Because of the null-conditional, no topology
            // request is made when there is no current adapter.
            _screenResolutionConfigSpinner.ItemSelected += (_, selectedItem) =>
            {
                _screenResolutionConfigSpinner.ContentDescription = LocalizedStrings.MOBILE_SCREEN_RESOLUTION_SELECTED_TEXT + _screenResolutionOptions[selectedItem.Position];
                _externalSettingsGateway.WriteExternalSetting<int>(ExternalSettingsNamespace.Settings,
                    DroidExternalSettingsGateway.ScreenResolutionKey, selectedItem.Position);
                ((MainActivity)Activity)
                    .Bootstrap.Resolve<DroidSessionFactory>()
                    .GetCurrentTopologyAdapter()?
                    .RequestTopology();
            };
        }

        /// <summary>
        /// Builds two fixed entries, followed by one label for each
        /// ScreenResolutionManager.ResolutionOptions entry, formatted with its X and Y. With three
        /// options the array has 5 entries and option 0 sits at index 2, so a stored position p of
        /// 2 or more refers to option p − 2.
        /// </summary>
        private String[] GenerateResolutionOptions()
        {
            var resolutions = ScreenResolutionManager.ResolutionOptions;
            var resolutionCount = resolutions.Length;
            var options = new String[resolutionCount + 2];

            options[0] = LocalizedStrings.SCREEN_RESOLUTION_DEFAULT;
            options[1] = LocalizedStrings.HIGH_DPI_MODE_LABEL;

            for (var index = 0; index < resolutionCount; index++)
            {
                options[index + 2] = ((MainActivity)Activity).GetString(Resource.String.menu_setting_screen_resolution_format, resolutions[index].X, resolutions[index].Y);
            }

            return options;
        }
    }
}
