using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Common.UseCases.Authenticate.AuthDelegation
{
    /// <summary>
    /// This is the input side of auth delegation, and each setting change is saved to the local
    /// CDF.
    /// </summary>
    public interface IAuthDelegationPresenterInput : IBaseTransitionPresenterInput
    {
        /// <summary>
        /// Gets the encryption key from presenter.
        /// </summary>
        string GetEncryptionKey();

        /// <summary>
        /// Initiates the authentication process with the provided secured credential.
        /// </summary>
        Task Authenticate(SecuredCredential securedCredential);

        /// <summary>
        /// Change registration code.
        /// </summary>
        void ChangeRegCode();

        /// <summary>
        /// Update local CDF with new value of rememberMe.
        /// </summary>
        Task UpdateRememberMe(bool isRememberMe);

        /// <summary>
        /// Update locale CDF with new value of locale.
        /// </summary>
        Task UpdateLocale(string newLocale);

        /// <summary>
        /// Update proxy.
        /// </summary>
        Task UpdateProxy(CommonGateways.HttpClientWorker.ProxySettings proxySettings);

        /// <summary>
        /// Update local CDF with new value of save registration list.
        /// </summary>
        void UpdateSaveRegistrationList(bool isSaveRegistrationList);
    }
}
