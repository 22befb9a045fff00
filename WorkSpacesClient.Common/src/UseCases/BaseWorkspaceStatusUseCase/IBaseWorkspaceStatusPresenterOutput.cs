using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;

namespace WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase
{
    /// <summary>
    /// These setters configure one status page, and HideActionButtonsAndLinks undoes the button and
    /// link setters.
    /// </summary>
    public interface IBaseWorkspaceStatusPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void SetMessage(string message);
        
        void SetTitle(string title);
        
        void ShowErrorIcon();
        
        void SetUsername(string username);

        void SetRegistrationCode(string registrationCode);
        
        void SetReconnectButton();

        void SetChangeRegistrationLink();

        void SetLoginLink();

        void SetCancelButton();

        void HideActionButtonsAndLinks();

        void HideActionButton();
        /// <summary>
        /// Updated version of Start Wait Ui has Username and RegistrationCode
        /// StartWaitUi method that assumes Username and RegistrationCode have been set explicitly
        /// </summary>
        /// <param name="username">Username of workspace to be displayed on base transition UI</param>
        /// <param name="registrationcode">Registration code associate with the workspace</param>
        void StartProgressBar(string username, string registrationcode);

        /// <summary>
        /// This applies the platform assets together with the organization branding.
        /// </summary>
        void SetWsAssets(PlatformWsAssetsDto platformAssets, ClientBrandingDto cobrandingDto);
    }
}
