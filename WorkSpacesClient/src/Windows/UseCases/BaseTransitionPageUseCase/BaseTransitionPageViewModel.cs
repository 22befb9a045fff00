using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.BaseTransitionPageUseCase;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase
{
    /// <summary>
    /// A page that shows one status line while its use case works in the background.
    /// </summary>
    public class BaseTransitionPageViewModel<TPresenterInput> : WindowsViewModelBase<TPresenterInput>, IBaseTransitionPresenterOutput
        where TPresenterInput : class, IPresenterInputBase
    {
        private string _title;

        public BaseTransitionPageViewModel()
        {
        }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public void SetTitle(string title)
        {
            Title = title;
        }
    }
}
