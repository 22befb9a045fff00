/*
 * Registration management page for a dialog. A list box shows the saved registrations, and a
 * details pane shows the selected one's region, code, editable description and keep-me-logged-in
 * option. The presenter fills it through PopulateRegistrationList and PopulateSaveRegistration.
 * Two parallel lists, the persisted DTOs and the row models with their cell widgets, share one
 * index that also equals the list box row index. Selecting a row loads the pane, edits enable
 * Save, and Save or Remove write the change back through the presenter. The first entry is marked
 * in use and cannot be removed; turning off remembering needs confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Gtk.Infrastructure;
using Gtk;
using Action = System.Action;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;

namespace WorkSpacesClient.Gtk.UseCases.RegistrationManagementUseCase
{
    internal class RegistrationManagementView
        : GtkViewBase<IRegistrationManagementPersenterInput>,
            IRegistrationManagementPresenterOutput, IDialogView
    {
        [Builder.Object]
        private CheckButton _rememberRegistrationCodeCheckButton;
        [Builder.Object]
        private Label _savedRegistrationCodesLabel;

        [Builder.Object]
        private ListBox _regCodeList;

        [Builder.Object]
        private Box _registrationPropertiesBoxHolder;

        [Builder.Object]
        private Box _registrationPropertiesBox;

        [Builder.Object]
        private Label _regCodeLabel;

        [Builder.Object]
        private Label _regCodeValue;

        [Builder.Object]
        private Label _regionNameLabel;

        [Builder.Object]
        private Label _regionNameValue;

        [Builder.Object]
        private Label _customNameDescriptionLabel;

        [Builder.Object]
        private Entry _customDescriptionEntry;

        [Builder.Object]
        private Box _keepMeLoggedInContainer;

        [Builder.Object]
        private CheckButton _keepMeLoggedInCheckButton;

        [Builder.Object]
        private Label _keepMeLoggedInLabel;

        [Builder.Object]
        private Button _removeButton;

        [Builder.Object]
        private Button _saveButton;

        /// <summary>
        /// Icon for the confirmation dialog shown when remembering registrations is turned off.
        /// </summary>
        private readonly string PATH_TO_WARNING_ICON = $@"{GtkDevice.AssetsDirectory}icon/Warning.png";

        /// <summary>
        /// Persisted registrations as received from the presenter. Index i here, in
        /// _registrationDataList and among the list box rows all describe the same registration, so
        /// every insert or removal must touch both lists.
        /// </summary>
        private List<RegistrationPersistenceDto> _cacheRegistrationCode = new();
        private List<RegistrationData> _registrationDataList = new();

        /// <summary>
        /// Last confirmed remember-registrations state, which can differ from the check button
        /// while the confirmation dialog is open.
        /// </summary>
        private bool _saveRegistration = false;
        private bool SaveRegistration
        {
            get { return _saveRegistration; }
            // Turning off from on is only provisional: the box is re-ticked and a confirmation
            // dialog shown. Only its confirm callback clears the state, tells the presenter and
            // unticks the box. Turning on takes effect at once and is always sent to the
            // presenter, while false when already off changes nothing but the header.
            set
            {
                if (value == false)
                {
                    if (_saveRegistration == true)
                    {
                        _rememberRegistrationCodeCheckButton.Active = true;
                        var disabledSaveRegistrationDialog = new ConfirmationDialog(
                            LocalizedStrings.DISABLE_REMEMBER_REGISTRATION_CONFIRMATION_MESSAGE,
                            () =>
                            {
                                _saveRegistration = false;
                                Presenter.SaveSaveRegistration(false);
                                _rememberRegistrationCodeCheckButton.Active = false;
                            },
                            LocalizedStrings.CONFIRMATION_DIALOG_TITLE,
                            PATH_TO_WARNING_ICON);
                        disabledSaveRegistrationDialog.ShowDialog(Toplevel as Window);
                    }
                }
                else
                {
                    _saveRegistration = true;
                    _rememberRegistrationCodeCheckButton.Active = true;
                    Presenter.SaveSaveRegistration(true);
                }

                SetRegistrationListHeaderTitle();
            }
        }

        private string RegistrationListViewHeaderText
        {
            get => _savedRegistrationCodesLabel.Text;
            set => _savedRegistrationCodesLabel.Text = value;
        }

        /// <summary>
        /// -1 means nothing selected; the setter skips any out-of-range index, both old and new.
        /// </summary>
        private int _registrationsSelectedIndex = -1;
        private int RegistrationsSelectedIndex
        {
            get { return _registrationsSelectedIndex; }
            set
            {
                // Before switching, the previous row's label is reset from its persisted DTO,
                // falling back to the registration code when the description is empty, so the list
                // shows only saved text.
                if (_registrationsSelectedIndex >= 0 && _registrationsSelectedIndex < _cacheRegistrationCode.Count)
                {
                    var currentPersistedRegistration = _cacheRegistrationCode[_registrationsSelectedIndex];
                    _registrationDataList[_registrationsSelectedIndex].CustomDescription = string.IsNullOrEmpty(currentPersistedRegistration.CustomDescription)
                        ? currentPersistedRegistration.RegistrationCode
                        : currentPersistedRegistration.CustomDescription;
                }

                _registrationsSelectedIndex = value;

                if (_registrationsSelectedIndex >= 0 && _registrationsSelectedIndex < _registrationDataList.Count)
                {
                    updateRegistrationProperties(_registrationsSelectedIndex);
                }
            }
        }

        /// <summary>
        /// Fills the details pane from the DTO at selectedIndex. Setting the description and the
        /// check box can fire their change handlers, which enable Save, so IsSaveEnabled is cleared
        /// afterwards to start clean.
        /// </summary>
        private void updateRegistrationProperties(int selectedIndex)
        {
            var persistedRegistrationCode = _cacheRegistrationCode[selectedIndex];
            RegionName = persistedRegistrationCode.FriendlyRegionName;
            RegistrationCode = persistedRegistrationCode.RegistrationCode;
            CustomDescriptionText = persistedRegistrationCode.CustomDescription != null ? persistedRegistrationCode.CustomDescription : "";
            // Async and not awaited: the keep-me-logged-in option's visibility is set later, when
            // the presenter's answer arrives.
            SetKeepMeLoginVisibilityFromRemote();
            KeepMeLoggedIn = persistedRegistrationCode.RememberMeSetting;
            IsSaveEnabled = false;
            // The first entry, the one marked in use, can never be removed.
            IsRemoveEnabled = selectedIndex != 0;
        }

        private bool RightSideVisibility
        {
            get => _registrationPropertiesBox.Visible;
            set => _registrationPropertiesBox.Visible = value;
        }

        private string RegionName
        {
            get => _regionNameValue.Text;
            set => _regionNameValue.Text = value;
        }

        private string RegistrationCode
        {
            get => _regCodeValue.Text;
            set => _regCodeValue.Text = value;
        }

        private string CustomDescriptionText
        {
            get => _customDescriptionEntry.Text;
            set => _customDescriptionEntry.Text = value;
        }

        private bool _keepMeLoggedInVisibility = false;
        private bool KeepMeLoggedInVisibility
        {
            get => _keepMeLoggedInVisibility;
            set
            {
                _keepMeLoggedInVisibility = value;
                _keepMeLoggedInContainer.Visible = value;
            }
        }

        private bool KeepMeLoggedIn
        {
            get => _keepMeLoggedInCheckButton.Active;
            set => _keepMeLoggedInCheckButton.Active = value;
        }

        private bool _isRemoveEnabled = false;
        private bool IsRemoveEnabled
        {
            get => _isRemoveEnabled;
            set
            {
                _isRemoveEnabled = value;
                _removeButton.Sensitive = value;
            }
        }

        private bool _isSaveEnabled = false;
        private bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            set
            {
                _isSaveEnabled = value;
                _saveButton.Sensitive = value;
            }
        }

        /// <summary>
        /// The chained private constructor has already bound the widget fields. The pane starts
        /// hidden, with Save and Remove disabled, until a row is selected.
        /// </summary>
        public RegistrationManagementView()
            : this(new Builder("RegistrationManagementView.glade"))
        {
            Localize();
            _rememberRegistrationCodeCheckButton.Clicked += RememberRegistrationCodeCheckButtonClicked;
            _regCodeList.RowSelected += SelectedRowChanged;
            _regCodeList.Removed += CellRemovedFromRegCodeList;
            _customDescriptionEntry.Changed += CustomDescriptionTextChanged;
            _keepMeLoggedInCheckButton.Toggled += KeepMeLoggedInCheckButtonToggled;
            _saveButton.Clicked += SaveButtonClicked;
            _removeButton.Clicked += RemoveButtonClicked;

            IsSaveEnabled = false;
            IsRemoveEnabled = false;
            RightSideVisibility = false;
        }

        private RegistrationManagementView(Builder builder)
            : base(builder.GetObject("RegistrationManagementView").Handle)
        {
            builder.Autoconnect(this);
        }

        private void RememberRegistrationCodeCheckButtonClicked(object sender, EventArgs e)
        {
            SaveRegistration = _rememberRegistrationCodeCheckButton.Active;
        }

        /// <summary>
        /// Row index equals the list index because PopulateRegistrationList adds rows in list
        /// order. A null selection, as after a removal, hides the pane but leaves the stored index
        /// unchanged.
        /// </summary>
        private void SelectedRowChanged(object sender, EventArgs e)
        {
            var selectedRow = _regCodeList.SelectedRow;
            if (selectedRow != null)
            {
                RegistrationsSelectedIndex = selectedRow.Index;
                RightSideVisibility = true;
            }
            else RightSideVisibility = false;
        }

        /// <summary>
        /// Any row removal hides the details pane until a row is selected again.
        /// </summary>
        private void CellRemovedFromRegCodeList(object o, RemovedArgs args)
        {
            RightSideVisibility = false;
        }

        /// <summary>
        /// Also fires on programmatic text updates, which is why updateRegistrationProperties
        /// resets Save afterwards.
        /// </summary>
        private void CustomDescriptionTextChanged(object sender, EventArgs e)
        {
            IsSaveEnabled = true;
        }

        private void KeepMeLoggedInCheckButtonToggled(object sender, EventArgs e)
        {
            IsSaveEnabled = true;
        }

        private void SaveButtonClicked(object sender, EventArgs e)
        {
            // The remember-me value from before this edit comes from the persisted DTO. The
            // presenter decides from the old and new values whether the warning with a single OK
            // button is shown.
            bool rememberMeInitialValue = _cacheRegistrationCode[RegistrationsSelectedIndex].RememberMeSetting;
            bool updatedRememberMe = _keepMeLoggedInCheckButton.Active;
            if (Presenter.ShowRememberMeAlert(rememberMeInitialValue, updatedRememberMe))
            {
                var rememberMeChangedAlertDialog = new ConfirmationDialog(
                    LocalizedStrings.REMEMBER_ME_CHANGED_CONFIRMATION_MESSAGE,
                    LocalizedStrings.DIALOG_TITLE_WARNING,
                    LocalizedStrings.OK_BUTTON,
                    null, null, null);

                rememberMeChangedAlertDialog.ShowDialog(Toplevel as Window);
            }

            // The cached DTO is updated in place and then sent to the presenter. The row label
            // falls back to the registration code when the description is cleared; for example, an
            // emptied description shows the code in the list.
            _cacheRegistrationCode[RegistrationsSelectedIndex].CustomDescription = CustomDescriptionText;
            _cacheRegistrationCode[RegistrationsSelectedIndex].RememberMeSetting = _keepMeLoggedInCheckButton.Active;
            _registrationDataList[RegistrationsSelectedIndex].CustomDescription = string.IsNullOrEmpty(CustomDescriptionText)
                                ? _registrationDataList[RegistrationsSelectedIndex].RegistrationCode
                                : CustomDescriptionText;
            // Index 0 is the registration in use, so its remember-me change is also applied to the
            // current session.
            if (RegistrationsSelectedIndex == 0)
            {
                Presenter.UpdateRememberMeForCurrentSession(updatedRememberMe);
            }
            Presenter.SaveRegistrationChange(_cacheRegistrationCode[RegistrationsSelectedIndex]);
            IsSaveEnabled = false;
        }

        /// <summary>
        /// Removal happens only in the confirm callback; the message appends the row's description
        /// and region joined by a hyphen.
        /// </summary>
        private void RemoveButtonClicked(object sender, EventArgs e)
        {

            // cache removal required selected data
            RegistrationData selectedRegistrationData = _registrationDataList[RegistrationsSelectedIndex];

            var removeAlertDialog = new ConfirmationDialog(
                LocalizedStrings.REMOVE_REGISTRATION_CONFIRMATION_DIALOG_MESSAGE + $"{selectedRegistrationData.CustomDescription}-{selectedRegistrationData.RegionCode}",
                delegate
                {
                    // The stored index is read again when the user confirms. The presenter removes
                    // by registration code, then the row is dropped from the list box and from
                    // both parallel lists at the same index.
                    Presenter.RemoveRegistration(_cacheRegistrationCode[RegistrationsSelectedIndex].RegistrationCode);
                    // remove and destroy the widget from the model and view
                    _regCodeList.Remove(selectedRegistrationData.cell.Parent);
                    _registrationDataList[RegistrationsSelectedIndex].cell.Destroy();

                    _registrationDataList.RemoveAt(_registrationsSelectedIndex);
                    _cacheRegistrationCode.RemoveAt(_registrationsSelectedIndex);

                    // Sets the holder's requested width to its current allocation, keeping it at
                    // least that wide after the pane hides.
                    _registrationPropertiesBoxHolder.WidthRequest = _registrationPropertiesBoxHolder.AllocatedWidth;
                    // Clearing the selection raises RowSelected with no row, which hides the
                    // details pane.
                    _regCodeList.SelectRow(null);
                });

            removeAlertDialog.ShowDialog(Toplevel as Window);

        }

        #region DialogActions implementation

        /// <summary>
        /// Supplies no primary action or action label; the only button text given is the close
        /// label.
        /// </summary>
        public Action<DialogActionArgs> OnAction => null;
        public string DialogTitle => LocalizedStrings.REGISTRATION_MANAGEMENT_DIALOG_TITLE;
        public string ActionName => null;
        public string CancelName => LocalizedStrings.CLOSE_BUTTON;
        public Action OnLanguageChanged => Localize;

        public Action<bool> EnabledAction { get; set; }

        #endregion

        /// <summary>
        /// Rebuilds the list from scratch: old rows are destroyed, the presenter's sequence is
        /// copied with ToList, and one row model is created and added per entry in order.
        /// </summary>
        public void PopulateRegistrationList(IEnumerable<RegistrationPersistenceDto> RegistrationList)
        {
            ClearRegistrationData();
            _cacheRegistrationCode = RegistrationList.ToList();
            foreach (RegistrationPersistenceDto registrationPersistenceRecord in _cacheRegistrationCode)
            {
                // The description falls back to the registration code because the row model
                // ignores blank descriptions. DisplayInUse picks the in-use label text, and
                // ShouldShowInUse later controls whether it is visible.
                var data = new RegistrationData
                {
                    ShouldShowInUse = false,
                    CustomDescription = string.IsNullOrEmpty(registrationPersistenceRecord.CustomDescription) ? registrationPersistenceRecord.RegistrationCode : registrationPersistenceRecord.CustomDescription,
                    RegistrationCode = registrationPersistenceRecord.RegistrationCode,
                    RegionCode = registrationPersistenceRecord.FriendlyRegionName,
                    DisplayInUse = Presenter.DisplayInUse
                };
                _registrationDataList.Add(data);
                _regCodeList.Add(data.cell);
            }
            // The first entry is marked in use and selected, which raises RowSelected and loads it
            // into the pane; an empty list leaves nothing selected.
            if (_cacheRegistrationCode.Count > 0)
            {
                _registrationDataList[0].ShouldShowInUse = true;
                _regCodeList.SelectRow(_regCodeList.GetRowAtIndex(0));
            }

            SetRegistrationListHeaderTitle();
            // Newly added GTK widgets start hidden, so ShowAll is needed for the cells to appear.
            _regCodeList.ShowAll();
        }

        /// <summary>
        /// Goes through the SaveRegistration setter, so true is also sent back to the presenter,
        /// and false while the current state is true opens the confirmation dialog.
        /// </summary>
        public void PopulateSaveRegistration(bool saveRegistration)
        {
            SaveRegistration = saveRegistration;
        }

        /// <summary>
        /// The list box wraps each cell in a row, so the row (the cell's Parent) is removed before
        /// the cell is destroyed. Both parallel lists are then emptied together.
        /// </summary>
        public void ClearRegistrationData()
        {
            foreach (RegistrationData data in _registrationDataList)
            {
                _regCodeList.Remove(data.cell.Parent);
                data.cell.Destroy();
            }
            _registrationDataList.Clear();
            _cacheRegistrationCode.Clear();
            RightSideVisibility = false;
        }

        private void Localize()
        {
            _rememberRegistrationCodeCheckButton.Label = LocalizedStrings.SAVE_REG_CODE;
            _savedRegistrationCodesLabel.Text = LocalizedStrings.SAVED_REGISTRATION_TITLE;
            _regCodeLabel.Text = LocalizedStrings.REGISTRATION_CODE_TAG;
            _regionNameLabel.Text = LocalizedStrings.REGION_NAME_TAG;
            _customNameDescriptionLabel.Text = LocalizedStrings.CUSTOM_NAME_DESCRIPTION;
            _keepMeLoggedInCheckButton.Label = LocalizedStrings.KEEP_ME_LOGGED_IN_TAG;
            _keepMeLoggedInLabel.Text = LocalizedStrings.KEEP_ME_LOGGED_IN_DESCRIPTION;
            _removeButton.Label = LocalizedStrings.REMOVE_BUTTON;
            _saveButton.Label = LocalizedStrings.SAVE_BUTTON;
        }

        /// <summary>
        /// async void: callers continue at once, and the visibility is applied when the presenter's
        /// task completes. Only an in-range selection queries the presenter; otherwise the
        /// visibility stays as it was.
        /// </summary>
        private async void SetKeepMeLoginVisibilityFromRemote()
        {
            if (RegistrationsSelectedIndex >= 0 && RegistrationsSelectedIndex < _cacheRegistrationCode.Count())
            {
                KeepMeLoggedInVisibility = await Presenter.GetRemoteRememberMeAdminSetting(_cacheRegistrationCode[RegistrationsSelectedIndex].RegistrationCode);;
            }
        }

        /// <summary>
        /// A non-empty list gets the saved-registrations title. An empty one gets the
        /// no-registrations title when saving is on and the saving-disabled title when it is off.
        /// </summary>
        private void SetRegistrationListHeaderTitle()
        {
            if (_cacheRegistrationCode == null)
            {
                return;
            }

            if (_cacheRegistrationCode.Any())
            {
                RegistrationListViewHeaderText = LocalizedStrings.SAVED_REGISTRATION_TITLE;
            }
            else
            {
                RegistrationListViewHeaderText = SaveRegistration ? LocalizedStrings.NO_REGISTRATION_TITLE : LocalizedStrings.DISABLE_SAVE_REGISTRATION_TITLE;
            }
        }

        /// <summary>
        /// Row model pairing a registration with its list cell. Each setter stores the value and
        /// pushes it into the cell, which the constructor creates before any initializer runs.
        /// </summary>
        public class RegistrationData
        {
            public string RegistrationCode { get; set; }
            public RegistrationManagementTableCellView cell { get; set; }

            private string _customDescription;
            public string CustomDescription
            {
                get { return _customDescription; }
                set
                {
                    // Null or whitespace-only values are ignored and the previous description
                    // kept; for example, setting "  " leaves the row label unchanged.
                    if(value != null && value.Trim() != "")
                    {
                        _customDescription = value;
                        if(cell != null)
                            cell.CustomDescriptionLabel = value;                            
                    }
                }
            }

            private string _regionCode;
            public string RegionCode
            {
                get { return _regionCode; }
                set
                {
                    // Holds whatever text it is given; the list fills it from the DTO's friendly
                    // region name.
                    _regionCode = value;
                    if(cell != null)
                        cell.RegionCodeLabel = value;
                }
            }

            private bool _shouldShowInUse;
            public bool ShouldShowInUse
            {
                get => _shouldShowInUse;
                set
                {
                    _shouldShowInUse = value;
                    if(cell != null)
                        cell.InUseLabelVisible = value;
                }
            }

            private bool _displayInUse;
            public bool DisplayInUse
            {
                get => _displayInUse;
                set
                {
                    _displayInUse = value;
                    // True shows the in-use text and false the default text; whether that label is
                    // visible is left to ShouldShowInUse.
                    if (cell != null)
                        cell.InUseLabel = value ? LocalizedStrings.IN_USE : LocalizedStrings.DEFAULT;
                }
            }

            public RegistrationData()
            {
                cell = new RegistrationManagementTableCellView();
            }

        }
    }




}
