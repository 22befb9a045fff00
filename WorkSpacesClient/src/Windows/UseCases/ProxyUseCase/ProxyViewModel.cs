/*
 * Backs the proxy settings dialog by keeping the editable values in one State object and a
 * snapshot of the loaded values in another, with IsChanged comparing the two. The presenter calls
 * SetData to load settings, ShowValidationErrors to flag the address and port fields, and the
 * Enable/Disable methods to gate the IPv6 option. Save turns the current values back into a
 * ProxySettings and hands it to the presenter. Turning on dual-stack IPv6 after a load asks the
 * user to confirm through a message box. Validation errors reach the view through IDataErrorInfo.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Autofac;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;
using WPFCustomMessageBox;
using WorkSpacesClient.WindowsCommon.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.ProxyUseCase
{
    public class ProxyViewModel : DialogViewModelBase<IProxyPresenterInput>, IProxyPresenterOutput, IDataErrorInfo
    {
        /// <summary>
        /// Holds every user-editable value so the whole form can be compared with the loaded
        /// snapshot in one call; the properties below pass these fields by ref to SetProperty.
        /// </summary>
        private class State
        {
            public bool isProxyDisabled;
            public bool isSystemProxyEnabled;
            public bool isCustomProxyEnabled;
            public string proxyAddress;
            public string proxyPort;
            public bool useTCPOnlyForWSP;
            public bool useProxyForWSPTCP;
            public bool useDualStackIPv6;

            /// <summary>
            /// Compares field by field, with strings compared by value; a null or non-State
            /// argument counts as unequal.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as State;

                if (other == null)
                {
                    return false;
                }

                return (
                    (isProxyDisabled == other.isProxyDisabled) &&
                    (isSystemProxyEnabled == other.isSystemProxyEnabled) &&
                    (isCustomProxyEnabled == other.isCustomProxyEnabled) &&
                    (proxyAddress == other.proxyAddress) &&
                    (proxyPort == other.proxyPort) &&
                    (useTCPOnlyForWSP == other.useTCPOnlyForWSP) &&
                    (useProxyForWSPTCP == other.useProxyForWSPTCP) &&
                    (useDualStackIPv6 == other.useDualStackIPv6)
                    );
            }
        }

        /// <summary>
        /// Snapshot of the values passed to SetData. It stays null until then, so IsChanged reports
        /// true before any data is loaded.
        /// </summary>
        private State _initialState;

        public RelayCommand CancelCommand { get; }
        public RelayCommand SaveCommand { get; }
        private readonly State _state = new State();
        /// <summary>
        /// True while a load is in progress. The next UseDualStackIPv6 assignment clears it instead
        /// of running the IPv6 warning, so loading a saved true value does not prompt the user. It
        /// starts true so the first load behaves the same way.
        /// </summary>
        private bool initialization = true;

        /// <summary>
        /// Last result passed in by the presenter; Success means no field is flagged.
        /// </summary>
        private ValidationResult _validationResult = ValidationResult.Success;

        public ProxyViewModel()
        {
            CancelCommand = new RelayCommand(CloseWindow);
            SaveCommand = new RelayCommand(Save);
        }

        public bool IsProxyDisabled
        {
            get
            {
                return _state.isProxyDisabled;
            }
            set
            {
                // Every setter also raises IsChanged because that value is derived from the whole
                // State rather than stored.
                SetProperty(ref _state.isProxyDisabled, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public bool IsSystemProxyEnabled
        {
            get
            {
                return _state.isSystemProxyEnabled;
            }
            set
            {
                SetProperty(ref _state.isSystemProxyEnabled, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public bool IsCustomProxyEnabled
        {
            get
            {
                return _state.isCustomProxyEnabled;
            }
            set
            {
                SetProperty(ref _state.isCustomProxyEnabled, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public string ProxyAddress
        {
            get
            {
                return _state.proxyAddress;
            }
            set
            {
                SetProperty(ref _state.proxyAddress, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public string ProxyPort
        {
            get
            {
                return _state.proxyPort;
            }
            set
            {
                SetProperty(ref _state.proxyPort, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public bool UseTCPOnlyForWSP
        {
            get
            {
                return _state.useTCPOnlyForWSP;
            }
            set
            {
                SetProperty(ref _state.useTCPOnlyForWSP, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public bool UseProxyForWSPTCP
        {
            get
            {
                return _state.useProxyForWSPTCP;
            }
            set
            {
                SetProperty(ref _state.useProxyForWSPTCP, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

        public bool UseDualStackIPv6
        {
            get
            {
                return _state.useDualStackIPv6;
            }
            set
            {
                SetProperty(ref _state.useDualStackIPv6, value);
                OnPropertyChanged(nameof(IsChanged));
                // The flag is cleared on this assignment even if the value did not change, because
                // the setter body runs whatever SetProperty finds. Example: SetData loads true and
                // the flag goes false without a prompt, so a later user check to true runs the
                // warning.
                if(!initialization)
                    this.UseDualStackIPv6_CheckedChanged();
                else
                    initialization = false;
            }
        }

        /// <summary>
        /// Whether the IPv6 option can be toggled. The presenter sets it, and it lives outside
        /// State, so it never affects the IsChanged comparison.
        /// </summary>
        private bool useDualStackIPv6Enabled = true;

        public bool UseDualStackIPv6Enabled
        {
            get 
            {
                return useDualStackIPv6Enabled;
            }
            set
            {
                SetProperty(ref useDualStackIPv6Enabled, value);
                OnPropertyChanged(nameof(IsChanged));
            }
        }

public bool IsChanged
        {
            // True when any State field differs from the snapshot; putting the form back to the
            // loaded values makes it false again.
            get { return !_state.Equals(_initialState); }
        }

        public void SetData(ProxySettings proxySettings)
        {
            bool isProxyDisabled = false;
            bool isSystemProxyEnabled = false;
            bool isCustomProxyEnabled = false;

            // Re-arms the flag so the final UseDualStackIPv6 assignment below skips the warning.
            initialization = true;

            // NoProxy and SystemProxy map to their own flags, and any other ProxyType is treated
            // as a custom proxy, so exactly one of the three flags ends up true.
            if (proxySettings.ProxyType == ProxyType.NoProxy)
            {
                isProxyDisabled = true;
            }
            else if (proxySettings.ProxyType == ProxyType.SystemProxy)
            {
                isSystemProxyEnabled = true;
            }
            else
            {
                isCustomProxyEnabled = true;
            }

            // The snapshot is taken before the properties are assigned, so once the last
            // assignment runs, State equals it and IsChanged is false.
            _initialState = new State
            {
                isProxyDisabled = isProxyDisabled,
                isSystemProxyEnabled = isSystemProxyEnabled,
                isCustomProxyEnabled = isCustomProxyEnabled,
                proxyAddress = proxySettings.ProxyAddress,
                proxyPort = proxySettings.ProxyPort,
                useTCPOnlyForWSP = proxySettings.UseTCPOnlyForWSP,
                useProxyForWSPTCP = proxySettings.UseProxyForWSPTCP,
                useDualStackIPv6 = proxySettings.UseDualStackIPv6 
            };

            IsProxyDisabled = isProxyDisabled;
            IsSystemProxyEnabled = isSystemProxyEnabled;
            IsCustomProxyEnabled = isCustomProxyEnabled;
            ProxyAddress = proxySettings.ProxyAddress;
            ProxyPort = proxySettings.ProxyPort;
            UseTCPOnlyForWSP = proxySettings.UseTCPOnlyForWSP;
            UseProxyForWSPTCP = proxySettings.UseProxyForWSPTCP;
            // Kept last so that this is the assignment that consumes the initialization flag.
            UseDualStackIPv6 = proxySettings.UseDualStackIPv6;
        }

        public void CloseWindow()
        {
            CloseDialog();
        }

        /// <summary>
        /// Builds a new ProxySettings from the current values and passes it to the presenter; the
        /// dialog is not closed here.
        /// </summary>
        public void Save()
        {
            var proxySettings = new ProxySettings
            {
                ProxyAddress = ProxyAddress,
                ProxyPort = ProxyPort
            };
            // Disabled takes precedence over custom, and system is the fallback when neither is
            // set, matching the three-way mapping in SetData.
            if (IsProxyDisabled)
            {
                proxySettings.ProxyType = ProxyType.NoProxy;
            }
            else if (IsCustomProxyEnabled)
            {
                proxySettings.ProxyType = ProxyType.CustomProxy;
            }
            else
            {
                proxySettings.ProxyType = ProxyType.SystemProxy;
            }
            proxySettings.UseTCPOnlyForWSP = UseTCPOnlyForWSP;
            proxySettings.UseProxyForWSPTCP = UseProxyForWSPTCP;
            proxySettings.UseDualStackIPv6 = UseDualStackIPv6;
            Presenter.SetData(proxySettings);
        }

        /// <summary>
        /// Only a change to true prompts. The buttons are continue, cancel and learn more, which
        /// come back as Yes, No and Cancel. Cancel unchecks the box, learn more unchecks it and
        /// opens the help page, and any other result leaves it checked.
        /// </summary>
        private void UseDualStackIPv6_CheckedChanged()
        {
              if (UseDualStackIPv6)
              {
                  var result = CustomMessageBox.ShowYesNoCancel(
                      LocalizedStrings.USE_DUAL_STACK_IPV6_WARNING_TEXT,
                      LocalizedStrings.USE_DUAL_STACK_IPV6_WARNING_TITLE,
                      LocalizedStrings.USE_DUAL_STACK_IPV6_WARNING_CONTINUE,
                      LocalizedStrings.CANCEL_BUTTON,
                      LocalizedStrings.USE_DUAL_STACK_IPV6_WARNING_LEARNMORE);

                  if (result == MessageBoxResult.No)
                  {
                      // Re-enters the setter with false. Because initialization is already false,
                      // the setter calls back here, and the false value makes this method return
                      // without prompting again.
                      this.UseDualStackIPv6= false;
                  }
                  else if (result == MessageBoxResult.Cancel)
                  {
                      this.UseDualStackIPv6 = false;

                      WindowsDevice.ExecuteUrl("https://docs.vendor.example/workspaces/latest/adminguide/workspaces-port-requirements.html");
                  }
              }
        }

        /// <summary>
        /// Raising change notices for the two bound properties makes WPF query the indexer again,
        /// which is how new errors appear on those fields and old ones clear.
        /// </summary>
        public void ShowValidationErrors(ValidationResult result)
        {
            _validationResult = result;
            OnPropertyChanged(nameof(ProxyAddress));
            OnPropertyChanged(nameof(ProxyPort));
        }

        public void DisableIPv6Setting()
        {
            UseDualStackIPv6Enabled = false;
        }

        public void EnableIPv6Setting()
        {
            UseDualStackIPv6Enabled = true;
        }

        public override string DialogTitle => LocalizedStrings.PROXY_DIALOG_TITLE;

        #region IDataErrorInfo members

        /// <summary>
        /// Returns a non-empty string for any property named in the last result's MemberNames, and
        /// an empty string otherwise.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // ValidationResult.Success is null, so this check also keeps the MemberNames read
                // below from running on a null result.
                if (_validationResult == ValidationResult.Success)
                {
                    return string.Empty;
                }

                if (_validationResult.MemberNames.Contains(columnName))
                {
                    return "Error"; // Non-empty string triggers invalid binding
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// No object-level error is ever reported; only the per-property errors from the indexer
        /// are used.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        #endregion
    }
}
