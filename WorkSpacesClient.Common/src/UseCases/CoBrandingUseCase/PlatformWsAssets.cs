/*
 * Holds one platform's branding values in nested form, each as text or file name plus version.
 * CoBrandingGateway reads this type and flattens it into PlatformWsAssetsDto.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    public class PlatformWsAssets
    {
        public bool IsCoBranded { get; set; }

        public WorkspacesBrandedLogoUrl WorkSpaceBrandedUrl { get; set; }

        public SupportLinkUrl SupportLinkUrl { get; set; }

        public BrandName BrandName { get; set; }

        public ClientDownloadPageUrl ClientDownloadPageUrl { get; set; }

        public BannerDescription BannerDescription { get; set; }

        public ForgotPassword ForgotPasswordLink { get; set; }

        public string ItSupportUrl { get; set; }

        public string ItSupportEmailAddress { get; set; }

        public string ItSupportPhoneNumber { get; set; }
    }
}
