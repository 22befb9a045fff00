/*
 * Hands the interactor's cached co-branding assets to the attached UI. If PopulateAssets has not
 * yet filled the cache, or no UI is attached, nothing is shown.
 */
namespace WorkSpacesClient.Common.UseCases.CoBrandingUseCase
{
    using System.Threading.Tasks;
    using WorkSpacesClient.Common.Infrastructure;

    internal class CoBrandingPresenter : PresenterBase<ICoBrandingPresenterOutput>, ICoBrandingPresenterInput
    {
        private readonly ICobrandingInteractor _cobrandingInteractor;

        public CoBrandingPresenter(ICobrandingInteractor cobrandingInteractor)
        {
            this._cobrandingInteractor = cobrandingInteractor;
        }

        public async Task BeginUseCase()
        {
            // Reads only the cache; nothing is fetched here, so the method completes
            // synchronously.
            var asset = this._cobrandingInteractor.GetCachedAssets();
            if (asset != null)
            {
                this.Ui?.SetAssets(asset);
            }
        }
    }
}
