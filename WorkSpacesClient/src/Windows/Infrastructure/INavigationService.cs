using System;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.Infrastructure
{
    /// <summary>
    /// Shows a use case as the page of the main window: its view model and presenter are linked,
    /// the action may set them up, then the use case begins.
    /// </summary>
    public interface INavigationService
    {
        void NavigateTo<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>()
            where TViewModel : WindowsViewModelBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase;

        void NavigateTo<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>(Action<TViewModel, TPresenter> action)
            where TViewModel : WindowsViewModelBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase;
    }
}
