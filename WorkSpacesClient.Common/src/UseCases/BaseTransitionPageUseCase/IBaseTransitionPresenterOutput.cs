using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase
{
    /// <summary>
    /// SetTitle is only for workflows outside preSession.
    /// </summary>
    public interface IBaseTransitionPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Sets the title of the page.
        /// This function is used in the non-preSession workflows.
        /// </summary>
        /// <param name="title">The title to be displayed on the page.</param>
        void SetTitle(string title);
    }
}
