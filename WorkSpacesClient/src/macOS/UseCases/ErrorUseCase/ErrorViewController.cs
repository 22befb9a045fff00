/*
 * Fills the error page from an error context. The title, message, user name and registration are
 * set on every call. Each icon, link and button appears only when the context's flags ask for it.
 */
using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.macOS.UseCases.ErrorUseCase
{
    /// <summary>
    /// The error page: what went wrong and the ways on the error's context allows.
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
            // Either flag alone is enough to show the icon, and the two flags choose no different
            // icon here.
            if (context.ShouldShowInformationalIcon || context.ShouldShowNoNetworkIcon)
            {
                ShowErrorIcon();
            }
            if (context.ShouldShowBackToLogin)
            {
                SetLoginLink();
            }
            // A context action button takes the place of reconnect; only Refresh has a title.
            if (context.ActionButtonType == ButtonType.REFRESH)
            {
                // The lambda reads ButtonAction when the button is clicked, not when the page is
                // filled. A null action makes the click do nothing.
                SetActionButton(LocalizedStrings.REFRESH_BUTTON, () => context.ButtonAction?.Invoke());
            }
            else if (context.ActionButtonType == ButtonType.None && context.ShouldShowReconnectButton)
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
