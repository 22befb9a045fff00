/*
 * Presenter output for the status screen. Beyond the shared status output, it can show success for
 * a rebuild or a compute type change, and it is disposable.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;

namespace WorkSpacesClient.Common.UseCases.DisplayWorkspaceStatusUseCase
{
    public interface IDisplayWorkspaceStatusPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable, IBaseWorkspaceStatusPresenterOutput
    {
        void ShowRebuildSuccess();

        void ShowChangeComputeTypeSuccess();
    }
}
