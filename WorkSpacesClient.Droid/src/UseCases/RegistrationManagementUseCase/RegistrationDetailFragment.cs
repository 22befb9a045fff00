/*
 * Edits one saved registration, either inside a tablet detail container with its header hidden, or
 * standalone. The constructor takes the entry at position from the adapter's shared list, and
 * position 0 is treated as the current registration: its status row is shown and removal is
 * disabled. Editing the custom name or the keep-me-logged-in switch enables Save. Save writes the
 * changes into every list entry with the same registration code, persists them through the
 * presenter and relabels the tapped list row. Remove asks for confirmation, then removes the
 * registration through the presenter and the list, and dismisses the fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Droid.Infrastructure;
using static Android.Resource;
using static Java.Util.Jar.Attributes;
using Google.Android.Material.BottomSheet;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using static Android.Provider.Telephony;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Droid.UseCases.RegistrationManagementUseCase
{
    public class RegistrationDetailFragment : MenuFragmentWithoutPresenter, ITextWatcher
    {
        private ViewGroup header;
        private TextView regCode, region;
        private ViewGroup statusContainer;
        private TextView status;
        private EditText customName;
        private SwitchCompat keepMeLoggedIn;
        private Button saveButton, removeButton;
        private LinearLayout keepMeLoggedInContainer;
        private readonly View listItemView;
        private readonly RegistrationManagementListAdapter listAdapter;
        private readonly int position;
        private readonly RegistrationPersistenceDto dto;
        private readonly IRegistrationManagementPersenterInput presenter;
        private readonly bool showAsSubPanel;

        /// <summary>
        /// Maximum number of characters kept in the custom name; OnTextChanged enforces it.
        /// </summary>
        private readonly int DESCRIPTION_LIMIT = 20;

        public RegistrationDetailFragment(View listItemView, RegistrationManagementListAdapter listAdapter, int position, 
            IRegistrationManagementPersenterInput presenter, bool showAsSubPanel)
        {
            this.listItemView = listItemView;
            this.listAdapter = listAdapter;
            this.position = position;
            // The entry is read once here, so position must be a valid index into RegistrationList
            // when the fragment is constructed.
            dto = listAdapter.RegistrationList[position];
            this.presenter = presenter;
            this.showAsSubPanel = showAsSubPanel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return InflateView(inflater, container, Resource.Layout.registration_detail_fragment);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            Title = dto.CustomRegistrationData();

            header = view.FindViewById<ViewGroup>(Resource.Id.registration_header);

            header.Visibility = showAsSubPanel ? ViewStates.Gone : ViewStates.Visible;

            regCode = view.FindViewById<TextView>(Resource.Id.reg_code_display);
            regCode.Text = dto.RegistrationCode;

            region = view.FindViewById<TextView>(Resource.Id.region_display);
            region.Text = dto.FriendlyRegionName;

            statusContainer = view.FindViewById<ViewGroup>(Resource.Id.status_container);
            // Only the first entry in the list gets a status row.
            statusContainer.Visibility = position == 0 ? ViewStates.Visible : ViewStates.Gone;

            status = view.FindViewById<TextView>(Resource.Id.status_display);

            if (presenter.DisplayInUse)
            {
                status.SetTextColor(Android.Graphics.Color.DarkGreen);
            }
            // DisplayInUse selects the dark green "currently in use" text; otherwise the
            // default-coloured "connected" text is shown.
            status.SetText(presenter.DisplayInUse ? Resource.String.CurrentlyInUse : Resource.String.Connected);

            customName = view.FindViewById<EditText>(Resource.Id.custom_name);
            customName.Text = dto.CustomDescription;
            // The saved name is filled in before the watcher is attached, so loading it does not
            // enable Save.
            customName.AddTextChangedListener(this);

            keepMeLoggedInContainer = view.FindViewById<LinearLayout>(Resource.Id.keepMeLoggedInContainer);
            keepMeLoggedIn = view.FindViewById<SwitchCompat>(Resource.Id.keepMeLoggedIn);
            keepMeLoggedIn.Checked = dto.RememberMeSetting;
            // The switch state is restored before this handler is attached. saveButton is assigned
            // a few lines later, which is in place before any user toggle can run the handler.
            keepMeLoggedIn.CheckedChange += delegate (object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs args)
            {
                saveButton.Enabled = true;
            };
            // Runs without being awaited. The container is made visible only if the admin setting
            // returns true, and nothing here hides it again.
            SetKeepMeLoginVisibility();

            saveButton = view.FindViewById<Button>(Resource.Id.save_button);
            saveButton.Enabled = false;
            saveButton.Click += delegate (object sender, System.EventArgs args)
            {
                OnSaveClicked();
            };

            removeButton = view.FindViewById<Button>(Resource.Id.remove_button);
            // The first registration can never be removed from this screen.
            if (position == 0)
            {
                removeButton.Enabled = false;
            }
            removeButton.Click += delegate(object sender, System.EventArgs args)
            {
                OnRemoveClicked();
            };
        }

        /// <summary>
        /// Every list entry whose code matches is updated, so duplicates get the same name and
        /// setting. The remember-me alert can appear once per matching entry. The current session
        /// is updated only when the code matches the first list entry. The first matching entry is
        /// then persisted, Save is disabled again, and the row label falls back to the code when
        /// the name is blank.
        /// </summary>
        private void OnSaveClicked()
        {
            //Update List
            listAdapter.RegistrationList.FindAll(r => r.RegistrationCode == dto.RegistrationCode).ForEach(r => 
            {
                var oldRememberMe = r.RememberMeSetting;
                var newRememberMe = keepMeLoggedIn.Checked;

                if (presenter.ShowRememberMeAlert(oldRememberMe, newRememberMe))
                {
                    DialogService.ShowDialog(Context,
                        Resource.String.modal_title_registration,
                        Resource.String.ProgressDialogLoginAgain,
                        Resource.String.dialog_close,
                        Resource.Drawable.warning);
                }

                if (listAdapter.RegistrationList.First().RegistrationCode == r.RegistrationCode)
                    presenter.UpdateRememberMeForCurrentSession(newRememberMe);

                r.CustomDescription = customName.Text;
                r.RememberMeSetting = newRememberMe;
            });

            //Persist save registration change
            presenter.SaveRegistrationChange(listAdapter.RegistrationList.First(r => r.RegistrationCode == dto.RegistrationCode));

            //Disable save button
            saveButton.Enabled = false;

            //Update the Registration Row
            listItemView.FindViewById<TextView>(Resource.Id.custom_name).Text =
                string.IsNullOrWhiteSpace(customName.Text) ?
                dto.RegistrationCode : customName.Text;
        }

        private void OnRemoveClicked()
        {
            // For example, a description of "Office" with code "ABC" gives "Office-ABC"; a blank
            // description gives just "ABC".
            var toRemove = string.IsNullOrWhiteSpace(dto.CustomDescription) ?
                dto.RegistrationCode :
                dto.CustomDescription + "-" + dto.RegistrationCode;

            // The name is appended directly to the localized prefix with no separator added here.
            var confirmationMessage = Resources.GetString(Resource.String.RegistrationRemoveConfirmation) + toRemove;

            DialogService.ShowDialogWithOkayAndCancel(
                Context,
                Resource.String.modal_title_registration, 
                confirmationMessage,
                Resource.String.RemoveRegistrationButton, 
                delegate (object o, DialogClickEventArgs d)
                {
                    // On confirmation the presenter removes the registration first. Then every
                    // list entry with that code is dropped, the list view is refreshed and this
                    // fragment closes. Cancel leaves everything unchanged.
                    presenter.RemoveRegistration(dto.RegistrationCode);
                    listAdapter.RegistrationList.RemoveAll(r => r.RegistrationCode == dto.RegistrationCode);
                    listAdapter.NotifyDataSetChanged();
                    Dismiss();
                }, 
                Resource.String.CancelKeycodeButton, 
                delegate (object o, DialogClickEventArgs d)
                {
                    //do nothing
                },
                Resource.Drawable.warning
            );
        }

        #region TextWatcher impl

        public void AfterTextChanged(IEditable s)
        {
            //nothing
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
            //nothing
        }

        /// <summary>
        /// Any text change enables Save. Text longer than the limit is cut to its first 20
        /// characters; for example, pasting 25 characters leaves 20. Assigning Text fires this
        /// callback again, but the nested call sees at most 20 characters and does not loop.
        /// </summary>
        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            saveButton.Enabled = true;

            while (customName.Text.Count() > DESCRIPTION_LIMIT) {
                customName.Text = customName.Text.Substring(0, DESCRIPTION_LIMIT);
            }
        }

        #endregion

        /// <summary>
        /// Queries the admin remote-control setting for this registration code; the container stays
        /// at its layout visibility unless the result is true.
        /// </summary>
        private async void SetKeepMeLoginVisibility() {
            var remoteControl = await presenter.GetRemoteRememberMeAdminSetting(dto.RegistrationCode);

            if (remoteControl)
                keepMeLoggedInContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// As a tablet sub panel the fragment closes itself on a locale change instead of going
        /// through the base handling.
        /// </summary>
        protected override void HandleNewLocale()
        {
            if (showAsSubPanel)
                Dismiss();
            else
                base.HandleNewLocale();
        }
    }
}
