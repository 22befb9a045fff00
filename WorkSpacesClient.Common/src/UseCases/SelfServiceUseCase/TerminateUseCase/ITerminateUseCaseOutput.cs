/*
 * Declares the disposable terminate view, which the presenter can close.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.TerminateUseCase
{
    public interface ITerminateUseCaseOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void Close();
    }
}
