/*
 * Drives the registration screen. The presenter pushes saved codes through SetRegistrationList,
 * and the fragment fills its drop-down and preselects the first entry. The register button or the
 * keyboard action then submits either the typed text or, if the text still matches the selected
 * entry, that entry's stored code. The fragment is both text watcher and selection handler for its
 * own drop-down, so typing and picking both update button state and labels. Several methods read
 * the cached list, so they expect SetRegistrationList to have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using Metric = WorkSpacesClient.Common.Services.Metrics.Metric;

namespace WorkSpacesClient.Droid.UseCases.RegistrationUseCase
{
    public class RegistrationFragment : BaseFragment<IRegistrationPresenterInput>, IRegistrationPresenterOutput, ITextWatcher, IRegCodeSelectHandler
    {
        private ImageView _logoView;
        private Button _registrationButton;
        private RegistrationCodeEditableDropDown _regCodeText;

        private TextView _infoMsg;
        private TextView _errorMsg;
        private TextView _aliasInfoMsg;

        /// <summary>
        /// Same order as the drop-down's rows, so a selected position indexes straight into it.
        /// </summary>
        private List<RegistrationPersistenceDto> _cachedRegistrationCodes;

        public async void RefreshRegistrationList()
        {
            await Presenter.PopulateRegistrationCodeList();
        }

        public async Task RegisterWithRegCodeAsync(string regCode)
        {
            // Nothing follows the await, so the continuation doesn't need the UI thread.
            await Presenter.SubmitRegistration(regCode).ConfigureAwait(false);
        }

        public void SetRegistrationList(IEnumerable<RegistrationPersistenceDto> cachedRegistrationCodes)
        {
            // Posted to the UI thread because it touches views and the presenter may call from
            // another thread.
            Activity.RunOnUiThread(() => {
                _cachedRegistrationCodes = cachedRegistrationCodes.ToList();
                _regCodeText.UpdateList(_cachedRegistrationCodes);
                if (_cachedRegistrationCodes.Any())
                {
                    // Setting the position calls HandleSelectedRegCode, which writes the first
                    // entry into the text field.
                    _regCodeText.SelectedPosition = 0;
                }
            });

        }

        public void SetWsAssets(PlatformWsAssetsDto assets, Common.UseCases.CommonGateways.ApiGateway.CustomizationService.ClientBrandingDto cobrandingDto)
        {
            // Service branding takes precedence when it has Android settings. Otherwise the assets
            // are used only when co-branded, and in any other case the logo stays as it is.
            if (cobrandingDto != null && cobrandingDto.DeviceTypeAndroid != null)
            {
                CoBrandingUtils.SetLogo(_logoView, cobrandingDto);
            }
            else
            {
                if (assets != null)
                {
                    if (assets.IsCoBranded)
                    {
                        CoBrandingUtils.SetLogo(_logoView, assets);
                    }
                }
            }
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            _errorMsg.Text = localizedMessage;
            // Both error paths re-enable the button that OnRegisterClicked disabled, so the user
            // can submit again.
            _registrationButton.Enabled = true;
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            _errorMsg.Text = localizedMessage;
            _registrationButton.Enabled = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.RegistrationFragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState) {
            base.OnViewCreated(view, savedInstanceState);
            Log.Debug("registration view created");

            _logoView = (ImageView)view.FindViewById(Resource.Id.LogoView);
            _registrationButton = (Button)view.FindViewById(Resource.Id.RegistrationAction);

            _regCodeText = (RegistrationCodeEditableDropDown)view.FindViewById(Resource.Id.registration_code_text);
            // Registers this fragment as text watcher and selection handler; this must happen
            // before anything sets SelectedPosition.
            _regCodeText.SetupListener(this, this);
            
            _errorMsg = (TextView)view.FindViewById(Resource.Id.error_msg);

            _infoMsg = (TextView)view.FindViewById(Resource.Id.regInfoMsg);
            _aliasInfoMsg = (TextView)view.FindViewById(Resource.Id.regAliasInfoMsg);

            _regCodeText.EditorAction += (sender, args) => {
                // Unspecified is accepted alongside Done so an enter key with no specific action
                // also submits. Checking Enabled stops empty text or a pending submit from being
                // sent again.
                if (args.ActionId == ImeAction.Done || args.ActionId == ImeAction.Unspecified) {
                    if (_registrationButton.Enabled) {
                        OnRegisterClicked();
                    }
                }
            };
            _registrationButton.Click += (sender, args) => OnRegisterClicked();
        }

        private async void OnRegisterClicked()
        {
            // Stays disabled until an error callback or a text change re-enables it, which blocks
            // repeated submits.
            _registrationButton.Enabled = false;

            var selectedPosition = _regCodeText.SelectedPosition;
            var regCode = _regCodeText.Text;

            var selectedAlias = false;
            if (selectedPosition >= 0 && selectedPosition < _cachedRegistrationCodes.Count)
            {
                // The entry's stored code replaces the text only while the field still shows that
                // entry's display text; edited text is submitted as typed.
                if (_cachedRegistrationCodes[selectedPosition].CustomRegistrationData().Equals(regCode))
                {
                    regCode = _cachedRegistrationCodes[selectedPosition].RegistrationCode;
                    selectedAlias = true;
                }
            }

            if (selectedAlias)
            {
                // Records 1 for a submit through a saved entry and 0 for typed text.
                Metric.Emit(Operation.Registration, MetricName.REGISTER_WITH_ALIAS, 1f);
            }
            else
            {
                Metric.Emit(Operation.Registration, MetricName.REGISTER_WITH_ALIAS, 0f);
            }

            await Presenter.SubmitRegistration(regCode);
        }

        public void LanguageChanged(object sender, EventArgs args)
        {
            RefreshUI();
        }

        #region ITextWatcher

        public void AfterTextChanged(IEditable s)
        { }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        { }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            _registrationButton.SetText(Resource.String.register_button_text);
            _errorMsg.Text = String.Empty;
            // The button stays enabled only while the field is not empty.
            _registrationButton.Enabled = !String.IsNullOrEmpty(_regCodeText.Text);
        }

        #endregion

        /// <summary>
        /// SetText fires OnTextChanged, which resets the button label, so RefreshUI has to come
        /// after it to apply the prefilled label.
        /// </summary>
        public void HandleSelectedRegCode(int position) {
            _regCodeText.SetText(_cachedRegistrationCodes[position].CustomRegistrationData());
            _registrationButton.Enabled = true;
            RefreshUI();
        }

        private void RefreshUI()
        {
            _errorMsg.Text = String.Empty;
            _infoMsg.SetText(Resource.String.registration_info_msg_initial);
            _aliasInfoMsg.Text = String.Empty;

            if (_cachedRegistrationCodes.Count > 1)
            {
                _infoMsg.SetText(Resource.String.registration_info_msg_multiple);
                // With more than one saved code the multiple-codes message is shown, and the alias
                // hint appears when ShouldShowAliasInfoMsg returns false.
                if (!RegistrationUtils.ShouldShowAliasInfoMsg(_cachedRegistrationCodes))
                {
                    _aliasInfoMsg.SetText(Resource.String.registration_info_msg_alias_unique_code);
                }
            }

            // The prefilled label shows only while the field holds exactly the first entry's
            // display text; for example, with two saved codes, picking the second switches back to
            // the normal label.
            _registrationButton.SetText(
                _cachedRegistrationCodes.Any() && _regCodeText.Text.Equals(_cachedRegistrationCodes[0].CustomRegistrationData()) ?
                Resource.String.register_prefilled_button_text : Resource.String.register_button_text);
        }

    }
}
