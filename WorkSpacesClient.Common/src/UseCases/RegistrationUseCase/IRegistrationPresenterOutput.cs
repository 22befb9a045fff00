using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Interface controlling RegistrationPresenterOutput
    /// </summary>
    public interface IRegistrationPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase
    {
        /// <summary>
        /// Method to Set RegistrationList
        /// </summary>
        /// <param name="cachedRegistrationCodes">Cached registration codes</param>
        void SetRegistrationList(IEnumerable<RegistrationPersistenceDto> cachedRegistrationCodes);

        /// <summary>
        /// Method to Refresh registration list
        /// </summary>
        void RefreshRegistrationList();

        /// <summary>
        /// Method to Register with registration code asynchronously
        /// </summary>
        /// <param name="regCode">Registration code</param>
        /// <returns>A task object</returns>
        Task RegisterWithRegCodeAsync(string regCode);

        /// <summary>
        /// Method to set cobranding assets and client's branding configs.
        /// if app or locale specific assets or ClientBrandingDto is not found, default will be served.
        /// </summary>
        /// <param name="assets">Encapsulates cobranded assets read from local cache</param>
        /// <param name="cobrandingDto">Client's branding configs returned from service or read from the cached</param>
        void SetWsAssets(PlatformWsAssetsDto assets, ClientBrandingDto cobrandingDto);

        /// <summary>
        /// Method to change language
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="args">Event arguments</param>
        void LanguageChanged(object sender, EventArgs args);

        /// <summary>
        /// Method to set client update banner visibility
        /// </summary>
        /// <param name="isBannerVisible">True to show the client update banner</param>
        public void SetClientUpdateBannerVisibility(bool isBannerVisible) { }
    }
}
