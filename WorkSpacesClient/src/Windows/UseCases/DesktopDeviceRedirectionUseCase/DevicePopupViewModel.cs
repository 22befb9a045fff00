/*
 * Backs the USB device redirection dialog. The presenter feeds device records into
 * PopulateDeviceList, which wraps each one in a DeviceViewModel and sorts it into the displayed or
 * unusable list. Each DeviceViewModel calls back into its parent whenever its Location is set,
 * which enforces camera exclusivity and re-evaluates the Save command. Save is enabled only when a
 * displayed device's location differs from the record it came from, or when the remember-state
 * checkbox differs from its baseline. Save, Cancel and InstallDriver all close the dialog and mark
 * it closed, and after that Save stays disabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;
using System.Windows.Data;
using System.Windows;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;


namespace WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase
{
    public class DevicePopupViewModel : DialogViewModelBase<IDesktopDeviceRedirectionPresenterInput>, IDesktopDeviceRedirectionPresenterOutput
    {
        /// <summary>
        /// Default view over DisplayedDevices; its filter hides HID devices when ShowHID is false,
        /// but the hidden items stay in the collection.
        /// </summary>
        private ICollectionView devicesView;
        private ProtocolManager _protocolManager;
        private bool _showInstallDriver;
        private bool _showUpdateDriver;
        private bool _showRememberDeviceState;
        private bool _rememberDevicesState;
        private bool _initialRememberDevicesState;
        private string _message;
        private string _driverInstallBtnTxt;
        private string _driverInstallMsgTxt_1;
        private string _driverInstallMsgTxt_2;
        private string _driverInstallMsgTxt_3;
        private string _driverInstallTitleTxt;

        public DevicePopupViewModel(ProtocolManager protocolManager)
        {
            _isDialogClosed = false;
            DisplayedDevices = new ObservableCollection<DeviceViewModel>();
            devicesView = CollectionViewSource.GetDefaultView(DisplayedDevices);
            // The filter casts each item to DeviceViewModel, and only DeviceViewModel instances
            // are added to DisplayedDevices in this class.
            devicesView.Filter = o =>
            {
                DeviceViewModel viewModel = o as DeviceViewModel;
                return (ShowHID || !viewModel.IsHID);
            };
            NotUseableDevices = new ObservableCollection<DeviceViewModel>();

            // Save is guarded by SaveCommandCanExecute, which DeviceListDirty asks the command to
            // re-query.
            SaveCommand = new RelayCommand(Save, SaveCommandCanExecute);
            CancelCommand = new RelayCommand(Cancel);
            InstallDriverCommand = new RelayCommand(InstallDriver);

            ShowInstallDriver = false;
            ShowUpdateDriver = false;

            // Index 0 must stay Local and index 1 Remote, because OnLanguageChanged rewrites the
            // descriptions by position.
            RedirectionStates = new ObservableCollection<DeviceRedirectionState>
            {
                new DeviceRedirectionState(){Location = DeviceLocation.Local, Description = LocalizedStrings.DEV_USE_LOCAL_COMBO_ITEM},
                new DeviceRedirectionState(){Location = DeviceLocation.Remote, Description= LocalizedStrings.DEV_USE_REMOTE_COMBO_ITEM}
            };

            _protocolManager = protocolManager;
            SetDriverInstallStrings();
        }

        protected ProtocolManager GetProtocolManager()
        {
            return _protocolManager;
        }

        /// <summary>
        /// On a language switch, every cached localized text is reassigned: the combo item
        /// descriptions, the list message and the driver install strings.
        /// </summary>
        protected override void OnLanguageChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnLanguageChanged(sender, e);

            RedirectionStates[0].Description = LocalizedStrings.DEV_USE_LOCAL_COMBO_ITEM;
            RedirectionStates[1].Description = LocalizedStrings.DEV_USE_REMOTE_COMBO_ITEM;

            // Same rule as in PopulateDeviceList: an empty displayed list shows the no-devices
            // message, and unusable devices do not count toward it.
            Message = DisplayedDevices.Count == 0 ? LocalizedStrings.NO_USB_DEVICES_DETECTED : LocalizedStrings.DEVICE_REDIRECT_DIALOG_MESSAGE;
            SetDriverInstallStrings();
        }

        private bool IsProtocolWSP()
        {
            // Returns false when no protocol manager was given, which selects the second set of
            // driver strings.
            return _protocolManager != null && _protocolManager.Name.Equals("DCV");
        }
        /// <summary>
        /// Chooses one of two sets of driver install texts from the protocol name check. It runs at
        /// construction and again on each language change, so the texts follow the current
        /// language.
        /// </summary>
        private void SetDriverInstallStrings()
        {
            if (IsProtocolWSP())
            {
                DriverInstallBtnTxt = LocalizedStrings.INSTALL_DRIVER;
                DriverInstallMsgTxt_1 = LocalizedStrings.INSTALL_DRIVER_1;
                DriverInstallMsgTxt_2 = LocalizedStrings.INSTALL_DRIVER_2;
                DriverInstallMsgTxt_3 = LocalizedStrings.INSTALL_DRIVER_3;
                DriverInstallTitleTxt = LocalizedStrings.INSTALL_DRIVER;
            }
            else
            {
                DriverInstallBtnTxt = LocalizedStrings.INSTALL_DEVICE_DRIVER_NOW;
                DriverInstallMsgTxt_1 = LocalizedStrings.INSTALL_DEVICE_DRIVER_1;
                DriverInstallMsgTxt_2 = LocalizedStrings.INSTALL_DEVICE_DRIVER_2;
                DriverInstallMsgTxt_3 = LocalizedStrings.INSTALL_DEVICE_DRIVER_3;
                DriverInstallTitleTxt = LocalizedStrings.DEVICE_NEEDS_DRIVER;
            }
        }

        /// <summary>
        /// Holds the records as last received from the presenter; it is null until
        /// PopulateDeviceList runs, which keeps Save disabled before then.
        /// </summary>
        private List<DeviceRedirectionDTO> _rawDeviceList { get; set; }

        public ObservableCollection<DeviceViewModel> DisplayedDevices { get; }
        public ObservableCollection<DeviceViewModel> NotUseableDevices { get; }

        public ObservableCollection<DeviceRedirectionState> RedirectionStates { get; }

        public RelayCommand SaveCommand { get; }
        public RelayCommand CancelCommand { get; }

        public RelayCommand InstallDriverCommand { get; }

        public bool ShowInstallDriver
        {
            get { return _showInstallDriver;}
            set { SetProperty(ref _showInstallDriver, value, nameof(ShowInstallDriver)); }
        }

        public bool ShowUpdateDriver
        {
            get { return _showUpdateDriver; }
            set { SetProperty(ref _showUpdateDriver, value, nameof(ShowUpdateDriver)); }
        }

        public bool ShowRememberDeviceState
        {
            get { return _showRememberDeviceState; }
            set { SetProperty(ref _showRememberDeviceState, value, nameof(ShowRememberDeviceState)); }
        }

        /// <summary>
        /// Starts true, so all devices are shown until the view turns it off.
        /// </summary>
        private bool _showHID = true;
        public bool ShowHID
        {
            get { return _showHID; }
            set 
            {
                SetProperty(ref _showHID, value, nameof(ShowHID));
                // The filter reads ShowHID, but the view only re-evaluates its filter on Refresh
                // or on collection changes, so a refresh is forced here.
                devicesView.Refresh();
            }
        }
        public bool RememberDevicesState
        {
            get { return _rememberDevicesState;}
            set
            {
                // IsChanged is notified as well because it derives from this value.
                SetProperty(ref _rememberDevicesState, value, nameof(RememberDevicesState));
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        /// <summary>
        /// Compares against the baseline set by SetRememberDevicesStateProperty; unlike
        /// SaveCommandCanExecute, it ignores device location changes.
        /// </summary>
        public bool IsChanged => _initialRememberDevicesState != RememberDevicesState;

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value, nameof(Message)); }
        }

        public string DriverInstallBtnTxt
        {
            get { return _driverInstallBtnTxt; }
            set { SetProperty(ref _driverInstallBtnTxt, value, nameof(DriverInstallBtnTxt)); }
        }
        public string DriverInstallMsgTxt_1
        {
            get { return _driverInstallMsgTxt_1; }
            set { SetProperty(ref _driverInstallMsgTxt_1, value, nameof(DriverInstallMsgTxt_1)); }
        }
        public string DriverInstallMsgTxt_2
        {
            get { return _driverInstallMsgTxt_2; }
            set { SetProperty(ref _driverInstallMsgTxt_2, value, nameof(DriverInstallMsgTxt_2));
            }
        }
        public string DriverInstallMsgTxt_3
        {
            get { return _driverInstallMsgTxt_3; }
            set { SetProperty(ref _driverInstallMsgTxt_3, value, nameof(DriverInstallMsgTxt_3)); }
        }
        public string DriverInstallTitleTxt
        {
            get { return _driverInstallTitleTxt; }
            set { SetProperty(ref _driverInstallTitleTxt, value, nameof(DriverInstallTitleTxt)); }
        }

        /// <summary>
        /// Set once the dialog is closed by Save, Cancel or InstallDriver; from then on
        /// SaveCommandCanExecute returns false.
        /// </summary>
        private bool _isDialogClosed { get; set; }
        public override string DialogTitle
        {
            get { return LocalizedStrings.DEVICE_REDIRECT_DIALOG_TITLE; }
        }

        /// <summary>
        /// Rebuilds both lists from scratch, so repeated calls replace the devices rather than add
        /// to them.
        /// </summary>
        public void PopulateDeviceList(List<DeviceRedirectionDTO> deviceList)
        {
            DisplayedDevices.Clear();
            NotUseableDevices.Clear();

            // Stored before the loop, so the DeviceListDirty calls triggered by each new view
            // model's Location already compare against this list.
            _rawDeviceList = deviceList;

            foreach (var device in deviceList)
            {
                // Type and DeviceId are set before Location in this initializer. A camera arriving
                // as Remote therefore runs UseExclusive against the displayed devices added before
                // it, setting any earlier cameras to Local.
                var viewModel = new DeviceViewModel(this)
                {
                    Name = device.DeviceFriendlyName,
                    Type = device.DeviceType,
                    DeviceId = device.DeviceUniqueID,
                    Location = device.DeviceRedirectToRemote ? DeviceLocation.Remote : DeviceLocation.Local,
                    IconPath = GetIconPath(device.DeviceType),
                    Disabled = device.Disabled,
                    IsHID = device.IsHID,
                    FilterButtonVisibility = device.Disabled && device.FilterString != null,
                    FilterString = device.FilterString,
                };

                // Useable records go to DisplayedDevices, which Save sends back; all other records
                // go to NotUseableDevices and are never returned by Save.
                if (device.Useable)
                {
                    DisplayedDevices.Add(viewModel);
                }
                else
                {
                    NotUseableDevices.Add(viewModel);
                }

            }

            Message = DisplayedDevices.Count == 0 ? LocalizedStrings.NO_USB_DEVICES_DETECTED : LocalizedStrings.DEVICE_REDIRECT_DIALOG_MESSAGE;
            DeviceListDirty();
        }

        /// <summary>
        /// Called by each DeviceViewModel after its Location is set and at the end of
        /// PopulateDeviceList, so the view re-queries SaveCommandCanExecute.
        /// </summary>
        public void DeviceListDirty()
        {
            SaveCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Sets the value first and then the baseline, so afterwards IsChanged reads false and the
        /// checkbox counts as unchanged for Save.
        /// </summary>
        public void SetRememberDevicesStateProperty(bool rememberDevicesState)
        {
            RememberDevicesState = rememberDevicesState;
            _initialRememberDevicesState = rememberDevicesState;
        }

        /// <summary>
        /// Enabled when at least one displayed device's location differs from its record, or when
        /// the remember-state checkbox differs from its baseline. Example: a record with
        /// DeviceRedirectToRemote false whose view model is now Remote makes this return true.
        /// </summary>
        private bool SaveCommandCanExecute()
        {
            // Can only save the devices list if it has been populated by the presenter
            if (_rawDeviceList == null || _isDialogClosed)
                return false;

            foreach (var vm in DisplayedDevices)
            {
                // Records are matched on both friendly name and unique ID; a displayed device with
                // no matching record is skipped rather than treated as changed.
                var rawDevice = _rawDeviceList.FirstOrDefault(p => p.DeviceFriendlyName == vm.Name && p.DeviceUniqueID == vm.DeviceId);

                if(rawDevice != null)
                { 
                    if(rawDevice.DeviceRedirectToRemote != (vm.Location == DeviceLocation.Remote ? true : false))
                    {
                        return true;
                    }
                }
            }

            if (RememberDevicesState != _initialRememberDevicesState)
            {
                return true;
            }

            return false;
        }

        public void ShowRememberDevicesStateCheckbox(bool shouldShow)
        {
            ShowRememberDeviceState = shouldShow;
        }

        public void ShowDeviceDriverInstallUi(bool shouldShow)
        {
            ShowInstallDriver = shouldShow;
        }

        public void ShowDeviceDriverUpdateUi(bool shouldShow)
        {
            ShowUpdateDriver = shouldShow;
        }

        /// <summary>
        /// Returns a relative icon asset path for each USB device type; any type not listed here
        /// gets null.
        /// </summary>
        private string GetIconPath(RedirectedDeviceType deviceType)
        {
            switch (deviceType)
            {
                case RedirectedDeviceType.UsbMicrophone:
                    return "Assets/icon/device_audio.png";
                case RedirectedDeviceType.UsbCamera:
                    return "Assets/icon/device_video.png";
                case RedirectedDeviceType.UsbMassStorage:
                    return "Assets/icon/device_storage.png";
                case RedirectedDeviceType.UsbScanner:
                    return "Assets/icon/device_scanner.png";
                case RedirectedDeviceType.UsbSmartCard:
                    return "Assets/icon/device_smartcard.png";
                case RedirectedDeviceType.UsbOther:
                    return "Assets/icon/device_usb_other.png";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets every other displayed device of the same type to Local. Each of those setters runs
        /// with Local, so it does not call back here, but it does mark the list dirty. Example: if
        /// cameras A and B are Remote and the user sets camera C to Remote, A and B become Local.
        /// </summary>
        public void UseExclusive(RedirectedDeviceType type, string deviceId)
        {
            var others = DisplayedDevices.Where(d => d.Type == type && d.DeviceId != deviceId);
            foreach (var attachedUsbDevice in others)
            {
                attachedUsbDevice.Location = DeviceLocation.Local;
            }
        }
        /// <summary>
        /// Builds one record per displayed device, hidden HID devices included, carrying only name,
        /// ID, type and the remote flag. The presenter receives the list before the dialog closes.
        /// </summary>
        private void Save()
        {
            var deviceRedirectionDTOs = new List<DeviceRedirectionDTO>();
            foreach (var viewModel in DisplayedDevices)
            {
                var dto = new DeviceRedirectionDTO
                {
                    DeviceFriendlyName = viewModel.Name,
                    DeviceUniqueID = viewModel.DeviceId,
                    DeviceType = viewModel.Type,
                    DeviceRedirectToRemote = viewModel.Location == DeviceLocation.Remote
                };
                deviceRedirectionDTOs.Add(dto);
            }

            Presenter.UpdateDevicesState(deviceRedirectionDTOs, RememberDevicesState);
            CloseDialog();
            // Marked after closing, so any later CanExecute query disables Save.
            _isDialogClosed = true;
        }

        private void Cancel()
        {
            CloseDialog();
            _isDialogClosed = true;
        }

        /// <summary>
        /// Unlike Save, this closes the dialog before asking the presenter to install the driver.
        /// </summary>
        private void InstallDriver()
        {
            CloseDialog();
            _isDialogClosed = true;
            Presenter.InstallDriver();
        }
    }

    /// <summary>
    /// One combo box entry that pairs a location with its localized label; only Description raises
    /// change notifications.
    /// </summary>
    public class DeviceRedirectionState : ObservableObject
    {
        public DeviceLocation Location { get; set; }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, nameof(Description)); }
        }
    }

    /// <summary>
    /// Row view model for one device; it holds the owning dialog so that Location changes can
    /// enforce camera exclusivity and refresh the Save command.
    /// </summary>
    public class DeviceViewModel : ObservableObject
    {
        private string _name;
        private string _iconPath;

        public string DeviceId { get; set; }

        private RedirectedDeviceType _deviceTypeId;

        private DeviceLocation _location;

        private DevicePopupViewModel _parentViewModel;

        bool _disabled;
        bool _isHID;
        private bool _filterButtonVisibility;
        private string _filterString;
        private string _filterButtonName;
        /// <summary>
        /// Created on the first copy and reused afterwards; it restores the button label after two
        /// seconds.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _buttonTextTimer;

        public DeviceViewModel(DevicePopupViewModel parentViewModel)
        {
            _parentViewModel = parentViewModel;
            FilterButtonCommand = new RelayCommand(FilterCommand);
            FilterButtonName = LocalizedStrings.COPY_DEVICE_DETAILS_BUTTON;
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        }

        public string IconPath
        {
            get { return _iconPath; }
            set { SetProperty(ref _iconPath, value, nameof(IconPath)); }
        }

        public RedirectedDeviceType Type
        {
            get { return _deviceTypeId; }
            set { SetProperty(ref _deviceTypeId, value, nameof(Type)); }
        }

        public string FilterString
        {
            get { return _filterString; }
            set { SetProperty(ref _filterString, value, nameof(FilterString)); }
        }
        /// <summary>
        /// Runs its side effects on every set, even when the value is unchanged. A camera set to
        /// Remote forces other cameras to Local, and the parent always re-evaluates Save.
        /// </summary>
        public DeviceLocation Location
        {
            get { return _location; }
            set
            { 
                SetProperty(ref _location, value, nameof(Location));

                if (value == DeviceLocation.Remote && Type == RedirectedDeviceType.UsbCamera)
                {
                    _parentViewModel.UseExclusive(Type, DeviceId);                    
                }
                _parentViewModel.DeviceListDirty();
            }
        }

        public bool FilterButtonVisibility
        {
            get { return _filterButtonVisibility; }
            set { SetProperty(ref _filterButtonVisibility, value, nameof(FilterButtonVisibility)); }
        }

        public bool Disabled
        {
            get { return _disabled; }
            set { SetProperty(ref _disabled, value, nameof(Disabled)); }
        }

        public bool IsHID
        {
            get { return _isHID; }
            set { SetProperty(ref _isHID, value, nameof(IsHID)); }
        }

        public RelayCommand FilterButtonCommand { get; }

        public string FilterButtonName
        {
            get { return _filterButtonName; }
            set { SetProperty(ref _filterButtonName, value, nameof(FilterButtonName)); }
        }

        /// <summary>
        /// Copies FilterString to the clipboard and shows a copied label for two seconds. Each
        /// click restarts the countdown, so clicks at 0 s and 1.5 s revert the label at about 3.5
        /// s.
        /// </summary>
        private void FilterCommand()
        {
            try
            {
                Clipboard.SetText(FilterString);
                FilterButtonName = LocalizedStrings.COPIED;
                _buttonTextTimer?.Stop();
                if (_buttonTextTimer == null)
                {
                    _buttonTextTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
                    // The Tick handler is attached only once, when the timer is created, and it
                    // stops the timer so the label is reset a single time.
                    _buttonTextTimer.Tick += (s, args) => { FilterButtonName = LocalizedStrings.COPY_DEVICE_DETAILS_BUTTON; _buttonTextTimer.Stop(); };
                }
                _buttonTextTimer.Start();
            }
            catch (ArgumentNullException ex)
            {
                // Clipboard.SetText throws ArgumentNullException for a null FilterString; in that
                // case the label stays unchanged and the error is only logged.
                Log.Warning("Clipboard is empty", ex);
            }
        }
    }
}
