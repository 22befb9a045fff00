/*
 * Drives the dialog that lists saved registrations and lets the user edit a description and
 * remember-me setting, remove an entry, or turn saving off. Two lists run in parallel and must
 * stay index-aligned: _cacheRegistrationCode holds the persisted DTOs and RegistrationDataList
 * holds the rows shown. PopulateRegistrationList fills both, removal trims both at the same index,
 * and ClearRegistrationData clears both. Changing RegistrationsSelectedIndex loads the chosen DTO
 * into the edit fields, and SaveRegistrationSetting writes them back to both lists and the
 * presenter. Row 0 is treated as the registration in use: it cannot be removed, and saving it also
 * updates the current session. Removal and closing with unsaved edits each open a modal window
 * that uses this view model as its DataContext and is closed by its commands.
 */
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Autofac;
using CommunityToolkit.Mvvm.ComponentModel;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationManagementUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;

internal class RegistrationManagementViewModel : DialogViewModelBase<IRegistrationManagementPersenterInput>,
    IRegistrationManagementPresenterOutput
{
    /// <summary>
    /// Modal prompt shown by WindowShouldClose. Each of its three commands sets _closeCanceled and
    /// closes it, which lets ShowDialog return.
    /// </summary>
    private CloseDialogWithouSavingView _closeDialogWithoutSavingView;
    private RemovalConfirmationView _removalConfirmationView;
    private bool _closeCanceled;
    /// <summary>
    /// Persisted DTOs in the same order and count as _registrationDataList; the selected index
    /// addresses both lists.
    /// </summary>
    private List<RegistrationPersistenceDto> _cacheRegistrationCode = [];

    /// <summary>
    /// Plain property with no change notice. It is filled before the confirmation window gets this
    /// DataContext, so the window's bindings read the finished text.
    /// </summary>
    public string removeWarningText { get; set; }
    /// <summary>
    /// Each read builds a new RelayCommand; these five commands serve the two modal windows.
    /// </summary>
    public ICommand RemovalCanceledCommand => new RelayCommand(RemovalCanceled);
    public ICommand RemovalConfirmedCommand => new RelayCommand(RemovalConfirmed);

    public ICommand SaveConfirmedCommand => new RelayCommand(SaveConfirmed);

    public ICommand SaveDeniedCommand => new RelayCommand(SaveDenied);

    public ICommand CloseCanceledCommand => new RelayCommand(CloseCanceled);

    private ObservableCollection<RegistrationData> _registrationDataList;

    public ObservableCollection<RegistrationData> RegistrationDataList
    {
        get => _registrationDataList;
        set => SetProperty(ref _registrationDataList, value);
    }
    
   private string _customeDescriptionText;

   public string CustomeDescriptionText
   {
       get => _customeDescriptionText;
       set
       {
           // Any assignment, including the one made on a selection change, marks the form as
           // edited; the selection setter clears this flag again afterwards.
           _isSaveEnabled = true;
           SetProperty(ref _customeDescriptionText, value);
       }
   }

   private bool _saveRegistration;

   /// <summary>
   /// Turning saving off while it is on asks for confirmation, and if the user declines, the setter
   /// returns early and the field stays unchanged. Turning it on always tells the presenter.
   /// Because PopulateSaveRegistration goes through here, loading true also calls
   /// SaveSaveRegistration(true).
   /// </summary>
   public bool SaveRegistration
   {
       set
       {
           if (!value)
           {
               if (_saveRegistration)
               {
                   MessageBoxResult result = MessageBox.Show(LocalizedStrings.DISABLE_REMEMBER_REGISTRATION_CONFIRMATION_MESSAGE, LocalizedStrings.CONFIRMATION_DIALOG_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                   if (result != MessageBoxResult.Yes)
                   {
                       return;
                   }

                   Presenter.SaveSaveRegistration(false);
               }
           }
           else
           {
               Presenter.SaveSaveRegistration(true);
           }

           // When the list is empty the header depends on this flag, so it is refreshed after
           // every accepted change.
           SetProperty(ref _saveRegistration, value);
           SetRegistrationListHeaderTitle();
       }
       get => _saveRegistration;
   }

    private bool _keepMeLoginVisbility;

    public bool KeepMeLoginVisbility
    {
        get => _keepMeLoginVisbility;
        set => SetProperty(ref _keepMeLoginVisbility, value);
    }

    private bool _isRememberMeChecked;

    public bool IsRememberMeChecked
    {
        get => _isRememberMeChecked;
        set => SetProperty(ref _isRememberMeChecked, value);
    }

    private bool _rightSideVisibility;

    public bool RightSideVisibility
    {
        get => _rightSideVisibility;
        set => SetProperty(ref _rightSideVisibility, value);
    }

    private int _registrationsSelectedIndex;
    /// <summary>
    /// Order matters. The edit field and remember-me box are loaded for the new index, while the
    /// previously selected row, still held in _registrationsSelectedIndex, has its shown
    /// description reset from the cache. Example: moving from row 2 to row 0 loads row 0's
    /// description, resets row 2's text and disables removal. An out-of-range value such as -1
    /// skips all three guarded steps but is still stored.
    /// </summary>
    public int RegistrationsSelectedIndex
    {
        get => _registrationsSelectedIndex;
        set
        {
            if (value >= 0 && value < _registrationDataList.Count())
            {
                CustomeDescriptionText = string.IsNullOrEmpty(_cacheRegistrationCode[value].CustomDescription)
                ? ""
                : _cacheRegistrationCode[value].CustomDescription;
            }

            // Resets the old row's text to its cached description, or to its registration code if
            // none is saved, so the row shows only saved values.
            if (_registrationsSelectedIndex >= 0 && _registrationsSelectedIndex < _registrationDataList.Count)
            {
               var customDescription = _cacheRegistrationCode[_registrationsSelectedIndex].CustomDescription;
               RegistrationDataList[_registrationsSelectedIndex].CustomDescription = string.IsNullOrEmpty(customDescription)
                ? _cacheRegistrationCode[_registrationsSelectedIndex].RegistrationCode
                : customDescription;
            }
            
            if (value >= 0 && value < _registrationDataList.Count())
            {
               // Row 0 cannot be removed. Clearing _isSaveEnabled undoes the flag set by the
               // CustomeDescriptionText assignment above, so a plain selection is not treated as
               // an edit.
               _isRemoveEnabled = value != 0;
               _isSaveEnabled = false;
               IsRememberMeChecked = _cacheRegistrationCode[value].RememberMeSetting;
            }

            // Stays hidden until the presenter's remote answer for the new registration arrives.
            KeepMeLoginVisbility = false;
            SetProperty(ref _registrationsSelectedIndex, value);
            SetKeepMeLoginVisibilityFromRemote();
        }
    }

    private RegistrationData _selectedRegistrationData;
    public RegistrationData SelectedRegistrationData
    {
        get => _selectedRegistrationData;
        set
        {
            // The details pane is shown only while a row is selected.
            RightSideVisibility = value != null;
            SetProperty(ref _selectedRegistrationData, value);
        }
    }
    
    private string? _registrationListViewHeaderText;

    public string RegistrationListViewHeaderText
    {
        get => _registrationListViewHeaderText;
        set => SetProperty(ref _registrationListViewHeaderText, value);
    }

    private bool _isSaveEnabled;
    public ICommand RemoveCommand { get; }
    public ICommand SaveCommand { get; }
    public ICommand KeepMeLoginCommand { get; }
    
    public ICommand CloseCommand { get; }

    private bool _isRemoveEnabled;

    public override string DialogTitle => LocalizedStrings.REGISTRATION_MANAGEMENT_DIALOG_TITLE;

    /// <summary>
    /// Prompts only when there are unsaved edits and remember-me is checked; otherwise the dialog
    /// closes at once. ShowDialog blocks until one of the prompt's commands closes it, and the
    /// close goes ahead unless CloseCanceled was chosen.
    /// </summary>
    public override bool WindowShouldClose()
    {
        if (_isSaveEnabled && _isRememberMeChecked)
        {
            _closeDialogWithoutSavingView = new CloseDialogWithouSavingView();
            _closeDialogWithoutSavingView.DataContext = this;
            _closeDialogWithoutSavingView.Topmost = true;
            _closeDialogWithoutSavingView.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            _closeDialogWithoutSavingView.ShowDialog();
            return !_closeCanceled;
        }
        return true;
    }

    /// <summary>
    /// Saves before closing the prompt, so the changes are persisted before the main dialog closes.
    /// </summary>
    public void SaveConfirmed()
    {
        SaveRegistrationSetting();
        _closeCanceled = false;
        _closeDialogWithoutSavingView.Close();
    }

    
    public void SaveDenied()
    {
        _closeCanceled = false;
        _closeDialogWithoutSavingView.Close();
    }
    
    public void CloseCanceled(){
        _closeCanceled = true;
        _closeDialogWithoutSavingView.Close();
    }

    public void RemoveRegistrationCode()
    {
        // The message reads as the localized prefix, then the description, a hyphen, the region
        // and a question mark.
        removeWarningText = LocalizedStrings.REMOVE_REGISTRATION_CONFIRMATION_DIALOG_MESSAGE + 
                            SelectedRegistrationData.CustomDescription + "-" + 
                            SelectedRegistrationData.RegionCode + "?" ;

        _removalConfirmationView = new RemovalConfirmationView();
        _removalConfirmationView.DataContext = this;
        _removalConfirmationView.Topmost = true;
        _removalConfirmationView.WindowStartupLocation = WindowStartupLocation.CenterScreen;
        _removalConfirmationView.ShowDialog();
    }
    
    /// <summary>
    /// Removes the registration by code through the presenter, then drops the same index from both
    /// lists to keep them aligned.
    /// </summary>
    private void RemovalConfirmed()
    {
        Presenter.RemoveRegistration(SelectedRegistrationData.RegistrationCode);
        _cacheRegistrationCode.RemoveAt(_registrationsSelectedIndex);
        RegistrationDataList.RemoveAt(_registrationsSelectedIndex);
        _removalConfirmationView.Close();
    }
    
    private void RemovalCanceled()
    {
        _removalConfirmationView.Close();
    }

    /// <summary>
    /// Works on the selected index. The presenter decides from the old and new remember-me values
    /// whether to warn. The cache entry then takes the edited description and remember-me value,
    /// and the row shows the description, or the registration code when the description is empty.
    /// </summary>
    public void SaveRegistrationSetting()
    {
        bool newRemembermeState = _isRememberMeChecked;
        bool previousRemembermeState = _cacheRegistrationCode[RegistrationsSelectedIndex].RememberMeSetting;
        var remembermeValueChanged = Presenter.ShowRememberMeAlert(previousRemembermeState, newRemembermeState);
        
        if (remembermeValueChanged)
        {
            MessageBox.Show(LocalizedStrings.REMEMBER_ME_CHANGED_CONFIRMATION_MESSAGE, LocalizedStrings.CONFIRMATION_DIALOG_TITLE,MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        
        _cacheRegistrationCode[RegistrationsSelectedIndex].CustomDescription = CustomeDescriptionText;
        _cacheRegistrationCode[RegistrationsSelectedIndex].RememberMeSetting = _isRememberMeChecked;
        _registrationDataList[RegistrationsSelectedIndex].CustomDescription = string.IsNullOrEmpty(CustomeDescriptionText)
            ? SelectedRegistrationData.RegistrationCode
            : CustomeDescriptionText;
        // Row 0 is the registration in use, so the current session is updated too, using the
        // remember-me value from before this save.
        if (RegistrationsSelectedIndex == 0)
        {
            Presenter.UpdateRememberMeForCurrentSession(previousRemembermeState);
        }

        // Persists the updated DTO; the save command's condition then stays false until the next
        // edit.
        Presenter.SaveRegistrationChange(_cacheRegistrationCode[RegistrationsSelectedIndex]);
        _isSaveEnabled = false;
    }

    public void Close()
    {
        CloseDialog();
    }

    public void KeepMeLoginChecked()
    {
        _isSaveEnabled = true;
    }

    public RegistrationManagementViewModel()
    {
        _registrationDataList = new ObservableCollection<RegistrationData>();
        _isSaveEnabled = false;
        _isRemoveEnabled = false;
        RightSideVisibility = false;

        // The can-execute lambdas read the flags each time they are queried, so selections and
        // edits change which actions are available.
        RemoveCommand = new RelayCommand(RemoveRegistrationCode, () => _isRemoveEnabled);
        SaveCommand = new RelayCommand(SaveRegistrationSetting, () => _isSaveEnabled);
        KeepMeLoginCommand = new RelayCommand(KeepMeLoginChecked);
        CloseCommand = new RelayCommand(Close);
    }

    /// <summary>
    /// Materializes the input once, keeps that list as the cache and rebuilds the shown rows from
    /// it. Each row shows the custom description, or the registration code when that is empty. The
    /// in-use label is the same for every row, but only row 0 is flagged to show it. Selecting
    /// index 0 runs the selection setter to load that entry; an empty input leaves the selection
    /// and details pane as they were.
    /// </summary>
    public void PopulateRegistrationList(IEnumerable<RegistrationPersistenceDto> RegistrationList)
    {
        var registrationList = RegistrationList.ToList();
        _cacheRegistrationCode = registrationList;
        _registrationDataList.Clear();
        foreach (var registration in registrationList)
        {
            _registrationDataList.Add(new RegistrationData()
            {
                ShouldShowInUse = false,
                CustomDescription = string.IsNullOrEmpty(registration.CustomDescription) ? registration.RegistrationCode : registration.CustomDescription,
                RegistrationCode = registration.RegistrationCode,
                RegionCode = registration.FriendlyRegionName,
                InUse = Presenter.DisplayInUse ? LocalizedStrings.IN_USE : LocalizedStrings.DEFAULT,
            });
        }
        if (registrationList.Any()){
            _registrationDataList[0].ShouldShowInUse = true;
            RegistrationsSelectedIndex = 0;
            RightSideVisibility = true;
        }
        SetRegistrationListHeaderTitle();
    }

    private void SetRegistrationListHeaderTitle()
    {
        // There is nothing to decide before a list has been loaded.
        if (_cacheRegistrationCode == null)
        {
            return;
        }
        if (_cacheRegistrationCode.Any())
        {
            RegistrationListViewHeaderText = LocalizedStrings.SAVED_REGISTRATION_TITLE;
            return;
        }

        // With no saved entries, the text says whether saving is on or off.
        RegistrationListViewHeaderText = SaveRegistration ? LocalizedStrings.NO_REGISTRATION_TITLE : LocalizedStrings.DISABLE_SAVE_REGISTRATION_TITLE;
    }

    public void PopulateSaveRegistration(bool saveRegistration)
    {
        SaveRegistration = saveRegistration;
    }

    /// <summary>
    /// Both lists are cleared together to stay aligned; the header is not refreshed here.
    /// </summary>
    public void ClearRegistrationData()
    {
        RightSideVisibility = false;
        _cacheRegistrationCode.Clear();
        _registrationDataList.Clear();
    }
    
    /// <summary>
    /// Async void: the visibility is set whenever the presenter's call completes, using the
    /// registration that was selected when the call started.
    /// </summary>
    private async void SetKeepMeLoginVisibilityFromRemote()
    {
        if (_registrationsSelectedIndex >= 0 && _registrationsSelectedIndex < _cacheRegistrationCode.Count())
        {
            KeepMeLoginVisbility = await Presenter.GetRemoteRememberMeAdminSetting(_cacheRegistrationCode[_registrationsSelectedIndex].RegistrationCode);
        }
    }

    /// <summary>
    /// Row shown in the list. Only CustomDescription raises change notices, so it is the one value
    /// that can update on screen after the row is added.
    /// </summary>
    public class RegistrationData:ObservableObject
    {
        public string RegistrationCode { get; set; }
        
        private string _customDescription;

        public string CustomDescription
        {
            get => _customDescription;
            set => SetProperty(ref _customDescription, value);
        }

        public string RegionCode { get; set; }
        public bool ShouldShowInUse { get; set; }
        public string InUse { get; set; }
    }
}
