using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase
{
    /// <summary>
    /// The presenter is IDisposable, so the owner must dispose it when the page closes.
    /// </summary>
    public interface IAboutWorkspacePresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Sets the data of the presenter.
        /// </summary>
        /// <param name="content">DTO containing the data to be set.</param>
        void SetData(AboutWorkspaceContentDto content);
    }
}
