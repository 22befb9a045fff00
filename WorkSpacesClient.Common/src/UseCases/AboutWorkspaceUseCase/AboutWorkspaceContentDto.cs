/*
 * Carries the texts and links of an About dialog as plain settable strings: version, owner, rights
 * notice, download link, terms links, close button and dialog title. No property is checked or
 * given a default, so any unset one stays null.
 */
namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase
{
    public class AboutWorkspaceContentDto
    {
        public string Version { get; set; }

        public string VersionNumber { get; set; }

        public string Owner { get; set; }

        public string AllRights { get; set; }

        public string DownLoadLinkTitle { get; set; }

        public string DownLoadLink { get; set; }

        public string TermsAndConditionTitle { get; set; }

        public string TermsAndConditionLink { get; set; }

        public string CloseButtonText { get; set; }

        public string DialogTitle { get; set; }

        public string BellatiaServiceTermsTitle { get; set; }

        public string BellatiaServiceTermsLink { get; set; }
    }
}
