/*
 * Fills the beta view from three synchronous reads: the current username and registration info
 * from IsBetaInteractor, and the cached co-branding assets.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;

namespace WorkSpacesClient.Common.UseCases.IsBetaUseCase
{
    public class IsBetaPresenter: PresenterBase<IIsBetaPresenterOutput>, IIsBetaPresenterInput
    {
        private readonly IsBetaInteractor _isBetaInteractor;
        private readonly ICobrandingInteractor _coBrandingInteractor;
        
        public IsBetaPresenter(IsBetaInteractor isBetaInteractor, ICobrandingInteractor coBrandingInteractor)
        {
            _isBetaInteractor = isBetaInteractor;
            _coBrandingInteractor = coBrandingInteractor;
        }

        public async Task BeginUseCase()
        {
            // With no Ui there is nowhere to show data, so the method logs a warning and returns
            // before either interactor is called.
            if (Ui == null)
            {
                Log.Warning("Ui object is null in IsBetaPresenter::BeginUseCase");
                return;
            }
            
            Ui.SetUsername(_isBetaInteractor.GetCurrentUsername());
            Ui.SetRegistrationCode(_isBetaInteractor.GetCurrentRegistrationInfo());
            Ui.SetWsAssets(_coBrandingInteractor.GetCachedAssets());

            // All work above is synchronous; awaiting a completed task keeps the method in the
            // async form the interface declares.
            await Task.CompletedTask.ConfigureAwait(true);
        }
    }
}
