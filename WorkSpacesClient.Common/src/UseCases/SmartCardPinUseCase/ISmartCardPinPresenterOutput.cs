/*
 * Calls the presenter makes back onto the smart card PIN view. It extends IDisposable, so holders
 * can release the view when finished.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;

namespace WorkSpacesClient.Common.UseCases.SmartCardPinUseCase
{
    public interface ISmartCardPinPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Hands platform assets, client branding and a legal text string to the view in one call.
        /// </summary>
        void SetCobrandingAssets(PlatformWsAssetsDto assetDto, ClientBrandingDto dto, string legalTextViewer);
    }
}
