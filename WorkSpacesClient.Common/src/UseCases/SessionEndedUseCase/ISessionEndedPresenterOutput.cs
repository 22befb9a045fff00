/*
 * Combines the workspace status view with the UI and disposal contracts, and takes the session
 * ended data in one DTO.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using System;

namespace WorkSpacesClient.Common.UseCases.SessionEndedUseCase
{
    public interface ISessionEndedPresenterOutput : IBaseWorkspaceStatusPresenterOutput, IUiPresenterOutputBase, IPresenterOutputBase, IDisposable
    {
        void SetData(SessionEndedDto dto);
    }
}
