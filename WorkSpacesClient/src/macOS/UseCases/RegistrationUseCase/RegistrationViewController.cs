/*
 * Builds the registration page in code and passes its input to the presenter. When Register is
 * clicked, the typed code, or the code picked from the list of codes used before, goes to
 * SubmitRegistration. The presenter fills the picker through SetRegistrationList and shows
 * failures on the error label. A language change retitles the Register button and asks the
 * presenter for the list again, so the items are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppKit;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;

namespace WorkSpacesClient.macOS.UseCases
{
    /// <summary>
    /// The registration page: the user types a registration code, or picks one used before, and
    /// registers.
    /// </summary>
    [Register("RegistrationViewController")]
    public class RegistrationViewController : BaseViewController<IRegistrationPresenterInput>, IRegistrationPresenterOutput
    {
        public NSTextField RegistrationCodeField { get; private set; }
        /// <summary>
        /// Stays hidden until SetRegistrationList gives at least one code.
        /// </summary>
        public NSPopUpButton CachedCodesPicker { get; private set; }
        public NSButton RegisterButton { get; private set; }
        public NSTextField ErrorLabel { get; private set; }
        /// <summary>The codes used before; null until the presenter has given the list.</summary>
        public List<RegistrationPersistenceDto> CachedRegistrationCodes { get; private set; }

        public override string Title => LocalizedStrings.REGISTRATION_PAGE_INTRO_MSG;

        public override void LoadView()
        {
            View = new NSView(new CGRect(0, 0, 360, 480));
            UIHelper.CreateLabel(View, LocalizedStrings.REGISTRATION_PAGE_INTRO_MSG, 360);
            RegistrationCodeField = new NSTextField(new CGRect(20, 320, 320, 24));
            View.AddSubview(RegistrationCodeField);
            CachedCodesPicker = new NSPopUpButton { Hidden = true };
            View.AddSubview(CachedCodesPicker);
            ErrorLabel = UIHelper.CreateLabel(View, "", 280);
            RegisterButton = UIHelper.CreateButton(View, LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER, 200);
            // RegistrationCode is read at the moment of the click, so the latest edit or pick is
            // what gets submitted.
            RegisterButton.Activated += async (sender, e) => await RegisterWithRegCodeAsync(RegistrationCode).ConfigureAwait(true);
        }

        /// <summary>The typed code, else the one picked from the codes used before.</summary>
        public string RegistrationCode =>
            !string.IsNullOrWhiteSpace(RegistrationCodeField.StringValue)
                ? RegistrationCodeField.StringValue.Trim()
                : CachedRegistrationCodes?.ElementAtOrDefault((int)CachedCodesPicker.IndexOfSelectedItem)?.RegistrationCode;

        public void SetRegistrationList(IEnumerable<RegistrationPersistenceDto> cachedRegistrationCodes)
        {
            _ = View;
            // A null list becomes an empty one, so after the first call CachedRegistrationCodes is
            // never null and a lookup into it just finds no entry.
            CachedRegistrationCodes = cachedRegistrationCodes?.ToList() ?? new();
            // Clearing first keeps each picker item's position equal to its index in the list,
            // which RegistrationCode uses to map the selection back to a code. For example, with
            // two codes and the second item selected, index 1 gives the second entry's code. A
            // non-blank typed field wins over the pick and is trimmed first.
            CachedCodesPicker.RemoveAllItems();
            foreach (var registration in CachedRegistrationCodes)
            {
                // Each item shows the code's custom description, or the code itself when there is
                // no description.
                CachedCodesPicker.Menu.AddItem(new NSMenuItem(registration.CustomDescription ?? registration.RegistrationCode));
            }
            CachedCodesPicker.Hidden = CachedRegistrationCodes.Count == 0;
        }

        public void RefreshRegistrationList()
        {
            Presenter.PopulateRegistrationCodeList();
        }

        public async Task RegisterWithRegCodeAsync(string regCode)
        {
            // The previous message is cleared before submitting, so an old error does not stay up
            // while the new code is sent.
            ErrorLabel.StringValue = "";
            await Presenter.SubmitRegistration(regCode).ConfigureAwait(true);
        }

        public void SetWsAssets(PlatformWsAssetsDto assets, ClientBrandingDto cobrandingDto) { }

        public void LanguageChanged(object sender, EventArgs args)
        {
            RegisterButton.Title = LocalizedStrings.REGISTER_BUTTON_TEXT_REGISTER;
            Presenter.PopulateRegistrationCodeList();
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            _ = View;
            ErrorLabel.StringValue = localizedMessage ?? "";
        }

        /// <summary>
        /// Both error kinds set the same label in the same way.
        /// </summary>
        public void ShowErrorWithoutRetry(string localizedMessage) => ShowErrorWithRetry(localizedMessage);
    }
}
