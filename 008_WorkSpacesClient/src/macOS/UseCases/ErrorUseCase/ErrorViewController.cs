using Foundation;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.macOS.UseCases.ErrorUseCase
{
    /// <summary>
    /// The error page: what went wrong and the way back the error allows.
    /// </summary>
    [Register("ErrorViewController")]
    public class ErrorViewController : BaseWorkspaceStatusViewController<IErrorPresenterInput>, IErrorPresenterOutput
    {
        public void SetErrorContext(ErrorUiContextDTO context)
        {
            SetTitle(context.ErrorTitle);
            SetMessage(context.LocalizedErrorDescription);
            SetUsername(context.UserName);
            SetRegistrationCode(context.RegistrationData);
            if (context.ShouldShowInfomationalIcon || context.ShouldShowNoNetworkIcon)
            {
                ShowErrorIcon();
            }
            if (context.ShouldShowReconnectButton)
            {
                SetReconnectButton();
            }
            if (context.ShouldShowChangeRegistrationButton)
            {
                SetChangeRegistrationLink();
            }
        }
    }
}
