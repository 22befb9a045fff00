using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase.CreditViewerUseCase
{
    /// <summary>
    /// InitializeAsync is meant to complete before LoadCreditPage, since the page is loaded into a
    /// webview.
    /// </summary>
    public interface ICreditViewerPresenterOutput : IPresenterOutputBase, IDisposable
    {
        /// <summary>
        /// Initializes the presenter.
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// Loads the Credit Page in the webview
        /// </summary>
        /// <param name="creditUrl">The url to load</param>
        void LoadCreditPage(string creditUrl);
    }
}
