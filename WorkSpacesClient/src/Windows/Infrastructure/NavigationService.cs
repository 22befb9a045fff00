/*
 * Switches the main window from one use case to the next. Each call resolves a presenter and a
 * view model from the container and wires each to the other. It lets the caller set them up, shows
 * the view found for the view model and disposes the presenter it replaces. It then queues the new
 * use case to start. All of this runs on the main window's dispatcher, and the one piece of state
 * kept between calls is the presenter now shown.
 */
using System;
using System.Windows;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.Infrastructure
{
    public class NavigationService : INavigationService
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly MainWindow _mainWindow;
        /// <summary>
        /// Holds the presenter of the page now on screen, so the next navigation can dispose it; it
        /// is null until the first navigation.
        /// </summary>
        private PresenterBase _currentPresenter;

        public NavigationService(ILifetimeScope lifetimeScope, MainWindow mainWindow)
        {
            _lifetimeScope = lifetimeScope;
            _mainWindow = mainWindow;
        }

        /// <summary>
        /// Navigates with no set-up step, by passing a null action to the overload below.
        /// </summary>
        public void NavigateTo<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>()
            where TViewModel : WindowsViewModelBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            NavigateTo<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>(null);
        }

        public void NavigateTo<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>(Action<TViewModel, TPresenter> action)
            where TViewModel : WindowsViewModelBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            // Invoke runs the switch synchronously on the UI thread, so a caller on any thread
            // waits until the new view is in place.
            _mainWindow.Dispatcher.Invoke(() =>
            {
                var oldPresenter = _currentPresenter;
                var presenter = _lifetimeScope.Resolve<TPresenter>();
                var viewModel = _lifetimeScope.Resolve<TViewModel>();
                // The type constraints make the view model the presenter's output and the
                // presenter the view model's input, so these two calls link them both ways before
                // anything else runs.
                viewModel.SetPresenter(presenter);
                presenter.SetInput(viewModel);
                Log.Info($"Navigating to Use Case {presenter.GetType()}");
                // The caller's action runs after the wiring and before the view is shown or
                // BeginUseCase starts, so a router can hand the presenter its context first.
                action?.Invoke(viewModel, presenter);

                _currentPresenter = presenter;
                _mainWindow.SetContent(ViewLocator.CreateView(viewModel));
                // The old presenter is disposed only after the new content is set.
                oldPresenter?.Dispose();

                // InvokeAsync queues BeginUseCase behind the current dispatcher work instead of
                // running it inside this switch; a failure is logged with both type names and
                // rethrown.
                _mainWindow.Dispatcher.InvokeAsync(async () =>
                {
                    try
                    {
                        await presenter.BeginUseCase().ConfigureAwait(true);
                    }
                    catch (Exception e)
                    {
                        Log.Error($"Fatal Error caught in {GetType()} - BeginUseCase of Presenter {presenter.GetType()} . {e}");
                        throw;
                    }
                });
            });
        }
    }
}
