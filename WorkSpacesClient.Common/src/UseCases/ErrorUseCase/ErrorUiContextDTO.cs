/*
 * Data for the error page view: the base error context extended with view-ready values that
 * ErrorPresenter fills in. These are the localized title, the icon and button flags, and the user
 * and registration text shown next to the error.
 */
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public class ErrorUiContextDTO : ErrorContextDto
    {
        public string ErrorTitle { get; set; }
        public bool ShouldShowInformationalIcon { get; set; }
        public string UserName { get; set; }
        public string RegistrationData { get; set; }
        public bool ShouldShowReconnectButton { get; set; }
        public bool ShouldShowChangeRegistrationButton { get; set; }
        public bool ShouldShowNoNetworkIcon { get; set; }
    }
}
