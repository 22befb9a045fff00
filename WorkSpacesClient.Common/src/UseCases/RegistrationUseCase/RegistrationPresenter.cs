/*
 * RegistrationPresenter drives the registration screen. BeginUseCase subscribes to
 * registration-list and language changes, clears the Authenticated state, fills the UI with saved
 * codes, shows an update banner when the product version has changed, records the current version,
 * applies cached branding and may register automatically with a startup code. SubmitRegistration
 * fetches and validates the registration data, then hands control to the router for the presession
 * step, and turns failures into retry messages on the UI. OnDispose removes the subscriptions that
 * BeginUseCase added, so it relies on the same Ui instance still being attached.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.Events;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Class controlling RegistrationPresenter
    /// </summary>
    public class RegistrationPresenter : PresenterBase<IRegistrationPresenterOutput>, IRegistrationPresenterInput
    {
        private readonly IRegistrationsInteractor _registrationsInteractor;
        private readonly IRegistrationRouter _registrationRouter;
        private readonly IRegistrationEvent _registrationChangeEvent;
        private readonly ICobrandingInteractor _cobrandingInteractor;
        /// <summary>
        /// This cache is read with null-conditional access below, so a null cache only means no
        /// cached branding is offered.
        /// </summary>
        private readonly ClientCustomizationCache _clientCustomizationCache;
        private readonly ILocalizationManager _localizationManager;
        private readonly IStateManager _stateManager;
        private readonly IDevice _device;
        private readonly ISettingsInteractor _settingsInteractor;

        /// <summary>
        /// StartUpconfigDto Property
        /// </summary>
        public StartUpConfigDto StartUpConfigDto { get; set; }

        /// <summary>
        /// Registration Presenter constructor
        /// </summary>
        /// <param name="registrationsInteractor">RegistrationsInteractor</param>
        /// <param name="registrationRouter">RegistrationRouter</param>
        /// <param name="registrationChangeEvent">RegistrationChangeEvent</param>
        /// <param name="cobrandingInteractor">CobrandingInteractor</param>
        /// <param name="clientCustomizationCache">ClientCustomizationCache</param>
        /// <param name="localizationManager">LocalizationManager</param>
        /// <param name="stateManager">StateManager</param>
        /// <param name="device">Device</param>
        /// <param name="settingsInteractor">SettingsInteractor</param>
        public RegistrationPresenter(IRegistrationsInteractor registrationsInteractor,
                                     IRegistrationRouter registrationRouter,
                                     IRegistrationEvent registrationChangeEvent,
                                     ICobrandingInteractor cobrandingInteractor,
                                     ClientCustomizationCache clientCustomizationCache,
                                     ILocalizationManager localizationManager,
                                     IStateManager stateManager,
                                     IDevice device,
                                     ISettingsInteractor settingsInteractor)
        {
            _registrationsInteractor = registrationsInteractor;
            _registrationRouter = registrationRouter;
            _registrationChangeEvent = registrationChangeEvent;
            _cobrandingInteractor = cobrandingInteractor;
            _clientCustomizationCache = clientCustomizationCache;
            _localizationManager = localizationManager;
            _stateManager = stateManager;
            EnableDisposing = true;
            _device = device;
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// Method to refresh Registration list  
        /// </summary>
        public void HandleRegistrationDataChanged(object sender, RegistrationListChangedEventArgs args)
        {
            // Raised through the registration change event that BeginUseCase subscribes to. It
            // does nothing when no UI is attached.
            Ui?.RefreshRegistrationList();
        }

        /// <summary>
        /// Method to start the Use Case
        /// </summary>
        public async Task BeginUseCase()
        {
            // OnDispose removes this handler again. Without that, the event source would keep the
            // presenter alive and call it after disposal.
            _registrationChangeEvent.RegistrationListChangeHandler += HandleRegistrationDataChanged;

            if (Ui != null)
            {
                _localizationManager.PropertyChanged += Ui.LanguageChanged;
            }

            // Entering registration marks the app as no longer authenticated.
            _stateManager.UpdateState(WorkspaceAppState.Authenticated, false);

            if (Ui != null)
            {
                // ConfigureAwait(true) resumes on the captured context, so the UI calls that
                // follow run where the awaiting code started.
                var registrationList = await _registrationsInteractor.GetRegistrationList().ConfigureAwait(true);
                Ui.SetRegistrationList(registrationList);
            }

            string productVersion = _device.ProductVersion;
            // This is read before SaveLastProductVersion below overwrites it, so the comparison
            // sees the version recorded on the previous run.
            string lastProductVersion = _settingsInteractor.LastProductVersion;

            // The banner appears only when both versions are non-empty and differ. For example,
            // "2.0" against a stored "1.9" shows it. A first run with nothing stored shows
            // nothing. Equals compares ordinally and is case-sensitive.
            if (!string.IsNullOrEmpty(productVersion) && !string.IsNullOrEmpty(lastProductVersion) && ! productVersion.Equals(lastProductVersion))
            {
                Ui?.SetClientUpdateBannerVisibility(true);
            }

            //Update last product version
            await _settingsInteractor.SaveLastProductVersion(productVersion).ConfigureAwait(true);

            // Load cached cobranding assets
            var cachedCobrandingAssets = this._cobrandingInteractor.GetCachedAssets();
            // Either source alone is enough. The other may be passed as null, because SetWsAssets
            // is documented to fall back to defaults for missing parts.
            if (cachedCobrandingAssets != null || this._clientCustomizationCache?.CachedBranding != null)
            {
                Ui?.SetWsAssets(cachedCobrandingAssets, this._clientCustomizationCache?.CachedBranding);
            }

            // A non-empty registration code in the startup configuration triggers registration
            // straight away, without user input.
            if ((StartUpConfigDto != null) && (Ui != null) && !string.IsNullOrEmpty(StartUpConfigDto.RegCode))
            {
                // This is the last step, so resuming off the captured context with
                // ConfigureAwait(false) leaves nothing UI-bound after it.
                await Ui.RegisterWithRegCodeAsync(StartUpConfigDto.RegCode).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Method to dispose Presenter
        /// </summary>
        public override void OnDispose()
        {
            // must unsubscribe event handlers explicitly
            _registrationChangeEvent.RegistrationListChangeHandler -= HandleRegistrationDataChanged;

            if (Ui != null)
            {
                // This must be the same delegate target that BeginUseCase added, or the handler
                // stays registered.
                _localizationManager.PropertyChanged -= Ui.LanguageChanged;
            }

            // The base disposal runs after the handlers are detached.
            base.OnDispose();
        }

        /// <summary>
        /// Method to validate registration code and begin presession asynchronously
        /// </summary>
        /// <param name="registrationCode">Registration code</param>
        private async Task ValidateRegistrationCodeAndBeginPresession(string registrationCode)
        {
            try
            {
                RegistrationData registrationData = await _registrationsInteractor.GetRegistrationData(registrationCode);
                await _registrationsInteractor.ValidateRegistrationData(registrationData);

                // Navigation happens only after both fetching and validation have completed
                // without throwing. StartUpConfigDto is passed on to the presession step.
                _registrationRouter.NavigateToBeginPresessionUseCase(true, StartUpConfigDto);
            }
            catch (WorkspacesClientException ex)
            {
                // Server-side (5xx) and unknown network failures show the generic registration
                // message instead of the exception's own text.
                if (ex.ErrorCode == ErrorCode.HttpClient5xxNetworkError || ex.ErrorCode == ErrorCode.HttpClientUnknownNetworkError)
                {
                    Ui?.ShowErrorWithRetry(LocalizedStrings.REGISTER_GENERIC_ERROR);
                    return;
                }

                // For all other client errors, the exception's localized message is shown so the
                // user sees the specific reason.
                Ui?.ShowErrorWithRetry(ex.LocalizedMessage);
            }
            catch (System.Exception)
            {
                // Any other exception is reduced to the generic message, so nothing escapes to the
                // caller from these steps.
                Ui?.ShowErrorWithRetry(LocalizedStrings.REGISTER_GENERIC_ERROR);
            }            
        }

        /// <summary>
        /// Method to populate registration code list asynchronously
        /// </summary>
        public async Task PopulateRegistrationCodeList()
        {
            // Without a UI the list is not fetched at all.
            if (Ui != null)
            {
                var registrationList = await _registrationsInteractor.GetRegistrationList();
                Ui.SetRegistrationList(registrationList);
            }
        }

        /// <summary>
        /// Method to submit registration asynchronously
        /// </summary>
        /// <param name="registrationCode">Registration code</param>
        public async Task SubmitRegistration(string registrationCode)
        {
            try
            {
                // Validation and navigation both happen inside the helper, which reports its own
                // errors to the UI.
                await ValidateRegistrationCodeAndBeginPresession(registrationCode);
            }
            catch (WorkspacesClientException ex)
            {
                // The registration code entered is written to the error log together with the
                // exception.
                Log.Error($"Fail to register with registration code : {registrationCode}, exception : {ex}");
                Ui?.ShowErrorWithRetry(ex.LocalizedMessage);
            }

        }
    }
}
