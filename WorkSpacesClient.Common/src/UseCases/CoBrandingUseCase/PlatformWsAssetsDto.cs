/*
 * Flattened branding values handed to the UI. WorkSpaceBrandedUrl holds only the logo file name,
 * and WorkSpaceBrandedUrlFullPath is set by CoBrandingGateway. CoBrandingInteractor sets
 * IsCoBranded.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    public class PlatformWsAssetsDto
    {
        public bool IsCoBranded { get; set; }

        public string WorkSpaceBrandedUrl { get; set; }

        public string WorkSpaceBrandedUrlFullPath { get; set; }

        public string SupportLinkUrl { get; set; }

        public string BrandName { get; set; }

        public string ClientDownloadPageUrl { get; set; }

        public string BannerDescription { get; set; }

        public string ForgotPasswordLink { get; set; }

        public string ItSupportUrl { get; set; }

        public string ItSupportEmailAddress { get; set; }

        public string ItSupportPhoneNumber { get; set; }
    }
}
