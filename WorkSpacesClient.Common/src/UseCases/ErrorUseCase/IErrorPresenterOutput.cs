/*
 * Error screen output that shares the workspace status output contract and receives an
 * ErrorUiContextDTO to display; it is disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.ErrorUseCase
{
    public interface IErrorPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable, IBaseWorkspaceStatusPresenterOutput
    {
        void SetErrorContext(ErrorUiContextDTO context);
    }
}
