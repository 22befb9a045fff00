/*
 * Declares the disposable reboot view, which the presenter can close.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.RebootPresenter
{
    public interface IRebootPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void Close();
    }
}
