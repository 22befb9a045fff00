/*
 * Output for the beta screen that is shown a username, a registration code and co-branding assets,
 * each set by its own call; it is disposable.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using System;

namespace WorkSpacesClient.Common.UseCases.IsBetaUseCase
{
    public interface IIsBetaPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetUsername(string username);

        void SetRegistrationCode(string registrationCode);

        void SetWsAssets(PlatformWsAssetsDto platformAssets);
    }
}
