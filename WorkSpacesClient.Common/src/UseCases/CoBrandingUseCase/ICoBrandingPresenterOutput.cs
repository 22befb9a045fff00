using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    /// <summary>
    /// View side that renders co-branding assets. It is disposable, so the owner disposes it with
    /// the form.
    /// </summary>
    public interface ICoBrandingPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Set Assets DTO on the form
        /// </summary>
        /// <param name="platformWsAssetsDto"></param>
        void SetAssets(PlatformWsAssetsDto platformWsAssetsDto);
    }
}
