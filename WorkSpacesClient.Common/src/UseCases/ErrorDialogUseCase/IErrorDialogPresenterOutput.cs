/*
 * Error dialog output that receives an ErrorDialogContext to show, can close its window and is
 * disposable.
 */
using WorkSpacesClient.Common.Infrastructure;
using System;

namespace WorkSpacesClient.Common.UseCases.ErrorDialogUseCase
{
    public interface IErrorDialogPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetErrorContext(ErrorDialogContext context);
        void CloseWindow();
    }
}
