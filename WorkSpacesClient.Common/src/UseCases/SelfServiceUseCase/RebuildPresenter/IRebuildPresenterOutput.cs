/*
 * Declares the disposable rebuild view, which the presenter can close through CloseDialog.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebuildPresenter
{
    public interface IRebuildPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void CloseDialog();
    }
}
