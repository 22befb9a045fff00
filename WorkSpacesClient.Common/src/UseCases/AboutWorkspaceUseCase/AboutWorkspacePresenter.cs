/*
 * Builds the About dialog's content and hands it to the attached output view. BeginUseCase calls
 * GetAboutWorkspaceContent, which fills a DTO with localized labels and the device's product
 * version. The download, terms and service-terms fields start empty and are filled from the
 * current session's region only when the session, its registration code and its region are all
 * non-null. The DTO reaches Ui through SetData. With no output attached, the null-conditional call
 * skips the argument, so no content is built or logged.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase
{
    public class AboutWorkspacePresenter : PresenterBase<IAboutWorkspacePresenterOutput>, IAboutWorkspacePresenterInput
    {
        private readonly IDevice _device;
        private readonly ISessionManager _sessionManager;

        private const string CLIENT_DOWNLOAD_URL = "https://downloads.client.example/";
        private const string CLIENT_TERMS_AND_CONDITIONS_URL = "https://downloads.client.example/app-terms.html";

        public AboutWorkspacePresenter(IDevice device, ISessionManager sessionManager)
        {
            _device = device;
            _sessionManager = sessionManager;
        }

        /// <summary>
        /// Populates the About Workspace UI with the product version and, when a session with a region exists,
        /// the download and terms links of its region
        /// </summary>
        public async Task BeginUseCase()
        {
            Ui?.SetData(GetAboutWorkspaceContent());
        }

        private AboutWorkspaceContentDto GetAboutWorkspaceContent()
        {
            Log.Info("About Workspace, product version " + _device.ProductVersion + ", release date " + _device.ClientReleaseDate);
            AboutWorkspaceContentDto aboutWorkspaceContentDto = new AboutWorkspaceContentDto()
            {
                Version = LocalizedStrings.VERSION,
                VersionNumber = _device.ProductVersion,
                Owner = string.Format(LocalizedStrings.WORKSPACE_OWNER, DateTime.Now.Year),
                AllRights = LocalizedStrings.ALL_RIGHT_RESERVED,
                DownLoadLinkTitle = string.Empty,
                DownLoadLink = string.Empty,
                TermsAndConditionTitle = string.Empty,
                TermsAndConditionLink = string.Empty,
                CloseButtonText = LocalizedStrings.CLOSE_BUTTON,
                DialogTitle = LocalizedStrings.ABOUT_WORKSPACE_DIALOG_TITLE,
                BellatiaServiceTermsTitle = string.Empty,
                BellatiaServiceTermsLink = string.Empty
            };

            // The region links are filled in only when a session with a region exists.
            if (_sessionManager.CurrentSession?.RegistrationCode?.Region != null)
            {
                // The null checks in the condition above make each step of this chain non-null
                // when it is read here.
                var region = _sessionManager.CurrentSession.RegistrationCode.Region;

                aboutWorkspaceContentDto.DownLoadLinkTitle = LocalizedStrings.DOWNLOAD_LATEST_CLIENT;
                // Each link is copied from the region unchanged. A null endpoint stays null even
                // though its title is still set.
                aboutWorkspaceContentDto.DownLoadLink = region.ClientDownloadEndpoint;
                aboutWorkspaceContentDto.TermsAndConditionTitle = LocalizedStrings.TERMS_AND_CONDITIONS;
                aboutWorkspaceContentDto.TermsAndConditionLink = region.ClientTermsAndConditionsEndpoint;
                aboutWorkspaceContentDto.BellatiaServiceTermsTitle = LocalizedStrings.BELLATIA_SERVICE_TERM;
                aboutWorkspaceContentDto.BellatiaServiceTermsLink = region.BellatiaServiceTermsUrl;
            }

            // Without a region, all three titles and links are empty strings rather than null, so
            // the view receives blank text for them.
            return aboutWorkspaceContentDto;
        }
    }
}
