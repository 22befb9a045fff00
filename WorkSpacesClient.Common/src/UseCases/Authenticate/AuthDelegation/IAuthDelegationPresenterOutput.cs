using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.AuthDelegation
{
    /// <summary>
    /// This is the output side that drives the auth plugin window and forwards settings changes to
    /// it.
    /// </summary>
    public interface IAuthDelegationPresenterOutput : IBaseTransitionPresenterOutput
    {
        /// <summary>
        /// Delegates the authentication process through Warp Drive Plugin.
        /// </summary>
        Task DelegateAuth(
            StartUpConfigDto startUpConfigDto,
            string regCode,
            string wdAuthUrl,
            string orgName,
            string sessionId,
            string authProvider);

        /// <summary>
        /// Returns the current position of the Window.
        /// </summary>
        Task<Point> GetWindowPosition();

        /// <summary>
        /// Hides the UI.
        /// </summary>
        void HideUi();
        /// <summary>
        /// Shows the UI.
        /// </summary>
        void ShowUi(Point position, WindowZLayerState state);

        /// <summary>
        /// Gets the encryption key in presenter.
        /// </summary>
        Task<string> GetEncryptionKey();

        /// <summary>
        /// Sends credential to Warp Drive.
        /// </summary>
        Task ReceiveCredential(SecuredCredential securedCredential);

        /// <summary>
        /// Change registration code.
        /// </summary>
        void ChangeRegCode();
        Task UpdateLocale(string locale);
        Task UpdateProxy(CommonGateways.HttpClientWorker.ProxySettings proxySettings);
        Task UpdateRememberMe(bool isRememberMe);
        void UpdateSaveRegistrationList(bool isSaveRegistrationList);

        /// <summary>
        /// Gets the window z-layer state from presenter.
        /// </summary>
        Task<WindowZLayerState> GetWindowZLayerState();
    }
}
