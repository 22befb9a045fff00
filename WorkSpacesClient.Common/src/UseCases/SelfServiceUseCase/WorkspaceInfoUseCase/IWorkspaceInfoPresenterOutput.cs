/*
 * Declares the disposable workspace info view, which is filled in one call with a
 * WorkspaceInfoDto.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    public interface IWorkspaceInfoPresenterOutput : IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void SetWorkspaceInfo(WorkspaceInfoDto wsInfoDto);
    }
}
