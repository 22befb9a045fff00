/*
 * Manages saved registrations: a list of entries plus a switch controlling whether registrations
 * are saved. The presenter pushes data back through the IRegistrationManagementPresenterOutput
 * methods. The layout counts as a tablet layout when it contains detail_container. In that case,
 * tapping a row places a RegistrationDetailFragment in that container; otherwise the detail is
 * shown as a dialog. Turning the switch off asks for confirmation: confirming persists false and
 * removes any tablet detail, while cancelling turns the switch back on. The list title reflects
 * whether entries exist and the switch state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Util;
using Android.App;
using static Android.Resource;
using AdapterView = Android.Widget.AdapterView;
using Android.Content;
using Google.Android.Material.BottomSheet;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using Android.Content.Res;
using AndroidX.DrawerLayout.Widget;
using static AndroidX.DrawerLayout.Widget.DrawerLayout;
using AndroidX.AppCompat.App;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Droid.UseCases.RegistrationManagementUseCase
{
    public class RegistrationManagementFragment : BaseMenuFragment<IRegistrationManagementPersenterInput>, IRegistrationManagementPresenterOutput, AdapterView.IOnItemClickListener
    {
        private SwitchCompat saveSwitch;
        private ListView regListView;

        private RegistrationManagementListAdapter listAdapter;
        private TextView listTitle;

        private LinearLayout detailContainer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.registration_management_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
               base.OnViewCreated(view, savedInstanceState);
            Title = Resources.GetString(Resource.String.menuitem_registration);

            // The same text view serves as the list heading and as the empty-list message.
            listTitle = view.FindViewById(Resource.Id.no_registrations_title) as TextView;
            listTitle.Text = Resources.GetString(Resource.String.registration_title);
            saveSwitch = view.FindViewById(Resource.Id.save_switch) as SwitchCompat;
            regListView = view.FindViewById(Resource.Id.registrations_list) as ListView;
            detailContainer = view.FindViewById(Resource.Id.detail_container) as LinearLayout;

            // The tablet check depends on detailContainer, so it must be looked up before the
            // adapter is created.
            listAdapter = new RegistrationManagementListAdapter(Context, isOnTablet());
            regListView.Adapter = listAdapter;
            regListView.OnItemClickListener = this;

            // CheckedChange also fires when code changes Checked. This happens in
            // PopulateSaveRegistration and in the dialog's cancel branch, so those changes also
            // run OnSaveRegistrationToggled.
            saveSwitch.CheckedChange += delegate (object a, Android.Widget.CompoundButton.CheckedChangeEventArgs b)
            {
                OnSaveRegistrationToggled();
            };
        }

        /// <summary>
        /// Tablet means the inflated layout contains a detail_container view.
        /// </summary>
        private bool isOnTablet()
        {
            return detailContainer != null;
        }

        #region IRegistrationManagementPresenterOutput

        /// <summary>
        /// The adapter gets a new List built from the sequence, which detail fragments then read
        /// and edit through listAdapter.
        /// </summary>
        public void PopulateRegistrationList(IEnumerable<RegistrationPersistenceDto> list)
        {
            listAdapter.RegistrationList = list.ToList();

            listAdapter.NotifyDataSetChanged();
            SetListTitle();
        }

        public void PopulateSaveRegistration(bool saveRegistration)
        {
            Log.Debug("populate save registration " + saveRegistration);
            saveSwitch.Checked = saveRegistration;
        }

        /// <summary>
        /// Clears the adapter's list in place, so any open detail fragment holding the adapter sees
        /// it empty.
        /// </summary>
        public void ClearRegistrationData()
        {
            listAdapter.RegistrationList.Clear();
            listAdapter.NotifyDataSetChanged();
            SetListTitle();
        }

        #endregion

        /// <summary>
        /// Any entries show the normal heading. An empty list shows a message chosen by the save
        /// switch: checked means none available, unchecked means none saved.
        /// </summary>
        private void SetListTitle()
        {
            if (listAdapter.RegistrationList.Any())
            {
                listTitle.Text = Resources.GetString(Resource.String.registration_title);
            }
            else
            {
                listTitle.Text = Resources.GetString(saveSwitch.Checked ?
                    Resource.String.no_registrations_available_title :
                    Resource.String.no_saved_registrations_title);
            }
        }

        #region Event Handlers

        /// <summary>
        /// Switching on persists true immediately; switching off persists only after the user
        /// confirms in the dialog.
        /// </summary>
        private void OnSaveRegistrationToggled()
        {
            //Present the warning dialog
            if (saveSwitch.Checked == false)
            {
                DialogService.ShowDialogWithOkayAndCancel(
                    Context,
                    Resource.String.modal_title_registration,
                    Resources.GetString(Resource.String.AllSavedRegistrationsWillBeRemoved),
                    Resource.String.turn_off_button,
                    delegate (object sender, DialogClickEventArgs args)
                    {
                        //on okay click
                        Presenter.SaveSaveRegistration(false);
                        // With saving turned off, the tablet detail panel for a removed
                        // registration is cleared.
                        RemoveDetailFragment();
                    },
                    Resource.String.CancelKeycodeButton,
                    delegate (object a, DialogClickEventArgs b)
                    {
                        //if click cancel
                        saveSwitch.Checked = true;
                    },
                    Resource.Drawable.warning
                    );
            }
            else
            {
                Presenter.SaveSaveRegistration(true);
            }

            SetListTitle();
        }

        // Remove the detail if user turned off saving registration
        private void RemoveDetailFragment()
        {
            // Only tablets host the detail as a child fragment; on phones the detail is a separate
            // dialog and is not touched here.
            if (isOnTablet())
            {
                var fragment = ChildFragmentManager.FindFragmentById(Resource.Id.detail_container);

                if (fragment != null)
                {
                    // CommitAllowingStateLoss lets the removal commit even if the fragment's state
                    // has already been saved.
                    ChildFragmentManager.BeginTransaction().Remove(fragment).CommitAllowingStateLoss();
                }

            }
        }

        /// <summary>
        /// The tapped row view is passed along so that the detail's Save can relabel that row
        /// directly; position indexes listAdapter.RegistrationList.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            // if on a tablet use the detail container fragment
            if (isOnTablet())
            {
                RegistrationDetailFragment f = new RegistrationDetailFragment(
                    view,
                    listAdapter,
                    position,
                    this.Presenter,
                    true
                );
                var trans = ChildFragmentManager.BeginTransaction();
                // Replace keeps at most one detail fragment in the container at a time.
                trans.Replace(Resource.Id.detail_container, f).CommitAllowingStateLoss();
            }
            else
            {
                // if on phone use the dialog fragment
                RegistrationDetailFragment f = new RegistrationDetailFragment(
                    view,
                    listAdapter,
                    position,
                    this.Presenter,
                    false
                );

                // The dialog is tagged with the type name "BottomSheetDialogFragment".
                f.Show(Activity.SupportFragmentManager, typeof(BottomSheetDialogFragment).Name);
            }
        }

        #endregion
    }

    /// <summary>
    /// Rows come from RegistrationList rather than ArrayAdapter's own storage, so Count is
    /// overridden to match it. Callers must call NotifyDataSetChanged after changing the list.
    /// </summary>
    public class RegistrationManagementListAdapter : ArrayAdapter
    {
        Context context;
        private bool isOnTablet;

        public List<RegistrationPersistenceDto> RegistrationList { get; set; }

        public RegistrationManagementListAdapter(Context context, bool isOnTablet) : base(context, 0)
        {
            this.context = context;
            this.isOnTablet = isOnTablet;
            RegistrationList = new List<RegistrationPersistenceDto>();
        }

        public override int Count
        {
            get { return RegistrationList.Count; }
        }

        /// <summary>
        /// Recycled row views are reused. The name line shows the custom description, or the
        /// registration code when the description is blank. The reg_code view holds the friendly
        /// region name, and the detail arrow is hidden on tablets.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //Setup new view when none can be reused
            if (convertView == null)
            {
                LayoutInflater layoutInflater = LayoutInflater.From(context);
                convertView = layoutInflater.Inflate(Resource.Layout.registration_management_list_item, parent, false);
            }

            var dto = RegistrationList[position];

            //Populate view
            convertView.FindViewById<TextView>(Resource.Id.custom_name).Text =
                    string.IsNullOrWhiteSpace(dto.CustomDescription) ?
                    dto.RegistrationCode : dto.CustomDescription;
            convertView.FindViewById<TextView>(Resource.Id.reg_code).Text = dto.FriendlyRegionName;

            var arrow = convertView.FindViewById(Resource.Id.detail_arrow) as ImageView;
            arrow.Visibility = isOnTablet ? ViewStates.Gone : ViewStates.Visible;

            return convertView;
        }
    }
}
