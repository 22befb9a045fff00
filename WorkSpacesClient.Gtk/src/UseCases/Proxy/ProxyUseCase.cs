/*
 * Proxy settings page shown inside a dialog. SetData loads the presenter's ProxySettings, keeps
 * them as a baseline and fills a checkbox and two entries. Every later edit goes through a
 * property setter that compares the widgets with that baseline and reports through EnabledAction
 * whether the action button should be enabled. Save builds new ProxySettings from the widgets and
 * hands them to the presenter. The result that arrives through ShowValidationErrors marks invalid
 * entries with an error CSS class and can keep the dialog open.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.ProxyUseCase;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.Infrastructure;
using Action = System.Action;
using System.Linq;

namespace WorkSpacesClient.Gtk.UseCases.Proxy
{
    public class ProxyUseCase
        : GtkViewBase<IProxyPresenterInput>,
          IProxyPresenterOutput, IDialogView
    {
        /// <summary>
        /// Snapshot of the three values loaded by SetData; it is the baseline that decides whether
        /// anything has changed.
        /// </summary>
        private class State
        {
            public bool isProxyEnabled;
            public string proxyAddress;
            public string proxyPort;

            public override bool Equals(object obj)
            {
                var state = obj as State;

                if (state == null)
                {
                    return false;
                }

                return isProxyEnabled == state.isProxyEnabled && proxyAddress == state.proxyAddress && proxyPort == state.proxyPort;
            }
        }

        private State _initialState;

        #region UI widgets

        [Builder.Object] private CheckButton _useProxyCheckBox;
        [Builder.Object] private Entry _proxyAddressEntry;
        [Builder.Object] private Entry _proxyPortEntry;

        #endregion

        private const string INVALID_ENTRY_CSS_CLASS = "ErrorEntry";

        /// <summary>
        /// Result most recently passed to ShowValidationErrors; Save reads it to decide whether the
        /// dialog may close.
        /// </summary>
        private ValidationResult _validationResult;

        #region DialogActions implementation

        public Action<DialogActionArgs> OnAction => new Action<DialogActionArgs>(Save);
        public string DialogTitle => LocalizedStrings.PROXY_DIALOG_TITLE;
        public string ActionName => LocalizedStrings.SAVE_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;
        public Action OnLanguageChanged => Localize;

        /// <summary>
        /// Assigned from outside. EnableOrDisableActionButton invokes it without a null check, so
        /// it must be set before SetData or any edit reaches a setter.
        /// </summary>
        public Action<bool> EnabledAction { get; set; }

        #endregion

        public void CloseWindow()
        {
        }

        /// <summary>
        /// Setting it also greys out or re-enables both entries, so address and port can be edited
        /// only while the proxy is enabled.
        /// </summary>
        private bool IsProxyEnabled
        {
            get => _useProxyCheckBox.Active;
            set
            {
                _useProxyCheckBox.Active = value;
                _proxyAddressEntry.Sensitive = value;
                _proxyPortEntry.Sensitive = value;
                EnableOrDisableActionButton();
            }
        }

        public string ProxyAddress
        {
            get => _proxyAddressEntry.Text;
            set
            {
                _proxyAddressEntry.Text = value;
                EnableOrDisableActionButton();
            }
        }

        public string ProxyPort
        {
            get => _proxyPortEntry.Text;
            set
            {
                _proxyPortEntry.Text = value;
                EnableOrDisableActionButton();
            }
        }

        /// <summary>
        /// Passes true when at least one widget differs from the baseline. Example: the baseline is
        /// disabled with empty address and port; ticking the box passes true, and unticking it
        /// again with nothing else changed passes false.
        /// </summary>
        private void EnableOrDisableActionButton()
        {
            EnabledAction.Invoke(IsProxyEnabled != _initialState.isProxyEnabled || ProxyAddress != _initialState.proxyAddress || ProxyPort != _initialState.proxyPort);
        }

        /// <summary>
        /// The chained private constructor loads the layout and fills the widget fields, so they
        /// are non-null by the time the handlers are attached here.
        /// </summary>
        public ProxyUseCase()
            : this(new Builder("ProxyUseCase.glade"))
        {
            _useProxyCheckBox.Toggled += UseProxyCheckBoxToggled;
            _proxyAddressEntry.Changed += ProxyAddressChanged;
            _proxyPortEntry.Changed += ProxyPortChanged;

            Localize();
        }

        /// <summary>
        /// Routes the typed text through the ProxyPort setter so the action button state is
        /// rechecked on every change.
        /// </summary>
        private void ProxyPortChanged(object sender, EventArgs e)
        {
            ProxyPort = _proxyPortEntry.Text;
        }

        private void ProxyAddressChanged(object sender, EventArgs e)
        {
            ProxyAddress = _proxyAddressEntry.Text;
        }

        /// <summary>
        /// Uses the "ProxyUseCase" object from the Glade file as this widget's native handle;
        /// Autoconnect then binds the fields marked Builder.Object.
        /// </summary>
        private ProxyUseCase(Builder builder)
                : base(builder.GetObject("ProxyUseCase").Handle)
        {
            builder.Autoconnect(this);
        }

        private void UseProxyCheckBoxToggled(object sender, EventArgs e)
        {
            IsProxyEnabled = _useProxyCheckBox.Active;
        }

        private void Localize()
        {
            _useProxyCheckBox.Label = LocalizedStrings.USE_PROXY;
        }

        public void SetData(ProxySettings proxySettings)
        {
            // Only CustomProxy counts as enabled; any other proxy type loads with the checkbox
            // cleared.
            var isProxyEnabled = proxySettings.ProxyType == ProxyType.CustomProxy;
            // The baseline is stored before any widget is touched, because the IsProxyEnabled
            // setter and the entries' Changed handlers both compare against it.
            _initialState = new State
            {
                isProxyEnabled = isProxyEnabled,
                proxyAddress = proxySettings.ProxyAddress,
                proxyPort = proxySettings.ProxyPort
            };

            IsProxyEnabled = isProxyEnabled;
            _proxyAddressEntry.Text = proxySettings.ProxyAddress;
            _proxyPortEntry.Text = proxySettings.ProxyPort;

            EnableOrDisableActionButton();
        }

        /// <summary>
        /// The Linux proxy page has no IPv6 option, so these have nothing to switch.
        /// </summary>
        public void DisableIPv6Setting()
        {
        }

        public void EnableIPv6Setting()
        {
        }

        public void ShowValidationErrors(ValidationResult result)
        {
            _validationResult = result;

            // ValidationResult.Success is null, so a null result takes the else branch and clears
            // both error marks.
            if (result != ValidationResult.Success)
            {
                if (result.MemberNames.Contains(nameof(ProxySettings.ProxyAddress)))
                {
                    _proxyAddressEntry.StyleContext.AddClass(INVALID_ENTRY_CSS_CLASS);
                }
                if (result.MemberNames.Contains(nameof(ProxySettings.ProxyPort)))
                {
                    _proxyPortEntry.StyleContext.AddClass(INVALID_ENTRY_CSS_CLASS);
                }
            }
            else
            {
                _proxyAddressEntry.StyleContext.RemoveClass(INVALID_ENTRY_CSS_CLASS);
                _proxyPortEntry.StyleContext.RemoveClass(INVALID_ENTRY_CSS_CLASS);
            }
        }

        public void Save(DialogActionArgs args)
        {
            // The checkbox maps back to CustomProxy or NoProxy. Address and port are sent as typed
            // even when the proxy is disabled.
            ProxySettings settings = new ProxySettings
            {
                ProxyAddress = _proxyAddressEntry.Text,
                ProxyPort = _proxyPortEntry.Text,
                ProxyType = _useProxyCheckBox.Active ? ProxyType.CustomProxy : ProxyType.NoProxy
            };
            // The check below reads whatever ShowValidationErrors stored most recently, so it
            // reflects these settings only if the presenter reports its result during this call.
            Presenter.SetData(settings);

            // This triggers the uiHandling to decide if the Dialog should be closed or not
            if (_validationResult != ValidationResult.Success)
            {
                args.CanClose = false;
            }
        }
    }
}
