/*
 * Drives the registration screen, where the user types or picks a registration code and the view
 * sends it to the presenter, then shows any error the presenter reports back. The presenter fills
 * the combo box through SetRegistrationList. Choosing an entry copies its description into the
 * text field and records the matching descriptor. On submit, the stored code is sent only while
 * the text still equals that description; otherwise the text is sent as typed. The intro and hint
 * labels depend on how many codes are cached. The logo comes from a cobranding URL when one is
 * given and from a file path otherwise, falling back to a default image whenever loading fails.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Gtk.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Pairs the text shown in the combo box with the registration code it stands for; ToString
    /// returns the description.
    /// </summary>
    public class RegistrationCodeDescriptor
    {
        public override String ToString() { return Description; }
        public String Description { get; set; }
        public String RegCode { get; set; }
    }
    
    public class RegistrationView : GtkViewBase<IRegistrationPresenterInput>, IRegistrationPresenterOutput
    {
        #region Gtk View
        [Builder.Object] private Image _workspacesImage;
        [Builder.Object] private Label _introductionLabel;

        // Registration combo box
        [Builder.Object] private ComboBox _regCodeComboBox;
        [Builder.Object] private Entry _registrationTextField;
        
        [Builder.Object] private Button _continueButton;
        [Builder.Object] private Label _errorLabel;
        [Builder.Object] private Label _setWorkspacesNameLabel;
        #endregion
        
        // default logo
        public static readonly string DEFAULT_WS_LOGO_PATH = GtkDevice.AssetsDirectory + "workspaces-branded-logo-desktop@1x.png";
        
        // set up registration logo
        private const int WS_LOGO_WIDTH = 322;
        /// <summary>
        /// Size requested when a logo is loaded from a file path; logos downloaded for cobranding
        /// use their own bounds in SetCobrandImageAsync.
        /// </summary>
        private const int WS_LOGO_HEIGHT = 62;
        
        private string _logoPath;

        public string LogoPath
        {
            get => _logoPath;
            set
            {
                // The path is stored before loading, so after a failure the getter returns the bad
                // path until the fallback assignment replaces it. The recursion stops after one
                // step because the default path is never retried.
                _logoPath = value;
                try
                {
                    var pixbuf = new Gdk.Pixbuf(_logoPath, WS_LOGO_WIDTH, WS_LOGO_HEIGHT);
                    _workspacesImage.Pixbuf = pixbuf;
                }
                catch (Exception e)
                {
                    Log.Error($"Unable to set logo from {_logoPath}. Using default logo path. {e}");
                    // This assigns the property again, unless the path that failed was already the
                    // default logo.
                    if (_logoPath != DEFAULT_WS_LOGO_PATH)
                    {
                        LogoPath = DEFAULT_WS_LOGO_PATH;
                    }
                }
            }
        }
        
        public string IntroductionLabel
        {
            get => _introductionLabel.Text;
            set
            {
                _introductionLabel.Text = value;
                // Xalign 0 left-aligns the text and is reapplied on each assignment, as in the two
                // label properties below.
                _introductionLabel.Xalign = 0;
            }
        }
        
        public string SetWorkspacesNameLabel
        {
            get => _setWorkspacesNameLabel.Text;
            set
            {
                _setWorkspacesNameLabel.Text = value;
                _setWorkspacesNameLabel.Xalign = 0;
            }
        }
        
        public string ErrorLabel
        {
            get => _errorLabel.Text;
            set
            {
                _errorLabel.Text = value;
                _errorLabel.Xalign = 0;
            }
        }
         
        private List<RegistrationCodeDescriptor> _registrationData;
        private RegistrationCodeDescriptor _selectedItem;
        public RegistrationCodeDescriptor SelectedItem
        {
            get => _selectedItem; 
            set
            {
                // Any selection hides the error label. The button reads "continue" only when the
                // item sits at index 0 of the list, such as the entry SetRegistrationList selects
                // automatically; any other item, or null, gives "register".
                _selectedItem = value;
                _errorLabel.Visible = false;
                if (_selectedItem != null && _registrationData != null && _registrationData.IndexOf(_selectedItem) == 0)
                {
                    _continueButton.Label = LocalizedStrings.REGISTER_BUTTON_TEXT_CONTINUE;
                }
                else
                {
                    _continueButton.Label = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
                }
            }
        }

        public string RegistrationInputText
        {
            get => _registrationTextField.Text;
            set => _registrationTextField.Text = value;
        }
        
        public RegistrationView() : this(new Builder("RegistrationView.glade"))
        {
        }
        
        private RegistrationView(Builder builder) : base(builder.GetObject("RegistrationView").Handle)
        {
            // Autoconnect must run first so the Builder.Object fields are bound before the
            // properties below use them.
            builder.Autoconnect(this);
            LogoPath = DEFAULT_WS_LOGO_PATH;
            IntroductionLabel = LocalizedStrings.REGISTRATION_PAGE_INTRO_MSG;
            ErrorLabel = "";
    
            _regCodeComboBox.Changed += RegCodeChanged;
            _continueButton.Label = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
            _continueButton.Clicked += OnRegisterClicked;
            _registrationTextField.Activated += OnRegisterClicked;
            // Typing enables the button only for nonempty text and resets its label, so editing
            // after choosing the first entry turns "continue" back into "register".
            _registrationTextField.Changed += delegate(object sender, EventArgs args)
            {
                _continueButton.Sensitive = RegistrationInputText.Any();
                _continueButton.Label = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
            };
        }

        void RegCodeChanged(object sender, EventArgs e)
        {
            // GetActiveIter returns false when no row is active, and then the text and selection
            // are left as they were.
            if (_regCodeComboBox.GetActiveIter(out TreeIter iter))
            {
                // The text is set before SelectedItem because setting it fires the field's Changed
                // handler, which resets the button label; setting SelectedItem afterwards restores
                // "continue" for the first entry.
                RegistrationInputText = (string)_regCodeComboBox.Model.GetValue(iter, 0);  //Column 0
                SelectedItem = (RegistrationCodeDescriptor)_regCodeComboBox.Model.GetValue(iter, 1);
            }
        }

        void OnRegisterClicked(object sender, EventArgs e)
        {
            // Pressing Enter in the text field also reaches this handler, so this check stops
            // submission whenever the button is disabled, for example while the text is empty.
            if (!_continueButton.Sensitive)
            {
                return;
            }
            // case reg code only
            // we will do this because some application may populate the combo box with multiple entries 
            if (SelectedItem != null && SelectedItem.Description.Equals(RegistrationInputText, StringComparison.Ordinal))
            {
                Presenter.SubmitRegistration(SelectedItem.RegCode);
            }
            else // case custom string 
            {
                Presenter.SubmitRegistration(RegistrationInputText);
            }
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            ErrorLabel = localizedMessage;
            _errorLabel.Visible = true;
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            // Unlike ShowErrorWithRetry, this also replaces the intro text with the message.
            ErrorLabel = localizedMessage;
            _errorLabel.Visible = true;
            IntroductionLabel = localizedMessage;
        }
        
        public void SetRegistrationList(IEnumerable<RegistrationPersistenceDto> cachedRegistrationCodes)
        {
            // Clear removes the cell renderers packed by an earlier call, so each call packs one
            // fresh renderer instead of stacking them.
            _regCodeComboBox.Clear();
            _registrationData = new List<RegistrationCodeDescriptor>(
                    cachedRegistrationCodes.Select(r => new RegistrationCodeDescriptor
                    {
                        Description = r.CustomRegistrationData(), 
                        RegCode = r.RegistrationCode
                    })); 
            
            // Runs after _registrationData is replaced, so the labels follow the new count.
            SetLocalizedStringAccordingToRegListCount();
            
            CellRendererText cell = new CellRendererText();
            _regCodeComboBox.PackStart(cell, false);
            _regCodeComboBox.AddAttribute(cell, "text", 0);
            
            // Column 0 holds the displayed description, which is bound to the renderer's text
            // attribute; column 1 holds the descriptor that RegCodeChanged reads back.
            ListStore store = new ListStore(typeof(string), typeof(RegistrationCodeDescriptor));
            _regCodeComboBox.Model = store;
            foreach (var descriptor in _registrationData)
            {
                store.AppendValues(descriptor.Description, descriptor); 
            }
            if (_registrationData.Count > 0)
            {
                // Making index 0 active triggers RegCodeChanged when the selection changes, which
                // fills the text field and selects the first descriptor, so the button reads
                // "continue".
                _regCodeComboBox.Active = 0;
            }
        }
        
        private void SetLocalizedStringAccordingToRegListCount()
        {
            // Resets everything to the single-code defaults first, so that a null list (before any
            // data) keeps them with the dropdown button on.
            _regCodeComboBox.ButtonSensitivity = SensitivityType.On;
            IntroductionLabel = LocalizedStrings.REGISTRATION_PAGE_INTRO_MSG;
            SetWorkspacesNameLabel = string.Empty;

            if (_registrationData == null)
            {
                return;
            }
            
            // With more than one code, the existing-code intro is shown, plus the alias hint
            // unless some entry already has a custom name. With zero or one code, the dropdown
            // button is turned off.
            if (_registrationData.Count > 1)
            {
                IntroductionLabel = LocalizedStrings.REGISTRATION_PAGE_EXISTING_REG_CODE_INTRO_MSG;
                SetWorkspacesNameLabel = IsRegCodeApplyCustomName() ? string.Empty: LocalizedStrings.REGISTRATION_PAGE_ALIAS_HINTS_MSG;
            }
            else
            {
                _regCodeComboBox.ButtonSensitivity = SensitivityType.Off;
            }
        }
        
        private bool IsRegCodeApplyCustomName()
        {
            // An entry counts as custom-named when its description does not contain its own code.
            // For example, "Home" with code "AB12" is custom and "AB12" is not; one such entry
            // makes the result true.
            return _registrationData.Find(r => !r.Description.Contains(r.RegCode)) != null;
        }
        
        public void RefreshRegistrationList()
        {
            Presenter.PopulateRegistrationCodeList();
        }
        
        public async Task RegisterWithRegCodeAsync(string regCode)
        {
            // The text is submitted as typed, without the descriptor mapping that
            // OnRegisterClicked applies.
            this.RegistrationInputText = regCode;
            await Presenter.SubmitRegistration(RegistrationInputText);
        }
        
        public void SetWsAssets(PlatformWsAssetsDto assets, ClientBrandingDto cobrandingDto)
        {
            // A nonblank Linux cobranding logo URL takes precedence; otherwise the asset path goes
            // through LogoPath and its fallback.
            if (cobrandingDto?.DeviceTypeLinux != null && !string.IsNullOrWhiteSpace(cobrandingDto.DeviceTypeLinux?.LogoUrl))
            {
                SetCobrandImageAsync(cobrandingDto.DeviceTypeLinux.LogoUrl);
                return;
            }
            
            LogoPath = assets.WorkSpaceBrandedUrlFullPath;
        }
        
        /// <summary>
        /// Runs without being awaited by SetWsAssets. Any download or decoding failure is caught
        /// below and replaced by the default logo.
        /// </summary>
        private async void SetCobrandImageAsync(String url)
        {
            try
            {
                using (var client = new System.Net.Http.HttpClient())
                {
                    var uri = new Uri(url);
                    var bytes = await (await client.GetAsync(uri))
                        .Content.ReadAsByteArrayAsync();
 
                    var pixbuf = new Gdk.Pixbuf(bytes);
                    var resizeImage = false;
                    int wsLogoWidth = pixbuf.Width;
                    int wsLogoHeight = pixbuf.Height;
                    // GTK does not seem to have a way to resize image while keeping the aspect ratio
                    // so doing it manually
                    if (wsLogoWidth > 330)
                    {
                        wsLogoHeight = Math.Max(1, wsLogoHeight * 330 / wsLogoWidth);
                        wsLogoWidth = 330;
                        resizeImage = true;
                    }
                    if (wsLogoHeight > 55)
                    {
                        wsLogoWidth = Math.Max(1, wsLogoWidth * 55 / wsLogoHeight);
                        wsLogoHeight = 55;
                        resizeImage = true;
                    }
                    if (resizeImage)
                    {
                        // Builds a second pixbuf from the same bytes at the computed size.
                        var resizedPixbuf = new Gdk.Pixbuf(bytes, wsLogoWidth, wsLogoHeight);
                        _workspacesImage.Pixbuf = resizedPixbuf;
                    }
                    else
                    {
                        _workspacesImage.Pixbuf = pixbuf;
                    }
                }
            }
            catch (Exception)
            {
                Log.Error("Unable to get conbrand image. Setting a default logo");
                LogoPath = DEFAULT_WS_LOGO_PATH; 
            }
        }
        
        public void LanguageChanged(object sender, EventArgs args)
        {
            // Reapplies the localized labels, then asks the presenter to repopulate the list so
            // the entries and selection are rebuilt.
            SetLocalizedStringAccordingToRegListCount();
            _continueButton.Label = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
            Presenter.PopulateRegistrationCodeList();
        }
    }
}
