/*
 * Shows pages. NavigateTo replaces the main window's content; ShowDialog opens a page in a window
 * of its own. On the main thread, both resolve the presenter from the bootstrap's container,
 * create the view controller and link the two in both directions, then start the presenter's use
 * case. Only the main window's presenter is tracked and disposed when the next page replaces it.
 */
using System;
using Autofac;
using AppKit;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.macOS.Infrastructure
{
    /// <summary>
    /// Navigates from one page to the next: creates the view controller and its presenter, joins
    /// them and shows the page in the main window.
    /// </summary>
    public class RouterService
    {
        /// <summary>
        /// Presenter of the page now in the main window; pages opened by ShowDialog are not
        /// recorded here.
        /// </summary>
        private PresenterBase _currentPresenter;

        public NSWindow MainWindow { get; } = new NSWindow();

        public NSViewController CurrentViewController => MainWindow.ContentViewController;

        public void NavigateTo<TViewController, TPresenter, TPresenterInput, TPresenterOutput>(Action<TViewController, TPresenter> action = null)
            where TViewController : BaseViewController<TPresenterInput>, TPresenterOutput, new()
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            NSApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                var oldPresenter = _currentPresenter;

                // Presenters are resolved from the container the app delegate's bootstrap built.
                var presenter = MainClass.Bootstrap.GetContainer().Resolve<TPresenter>();
                var viewController = new TViewController();
                viewController.SetPresenter(presenter);
                presenter.SetInput(viewController);

                Log.Info($"Navigating to Use Case {presenter.GetType()}");
                // The optional action runs after linking and before the page is shown, so callers
                // can pass data to the new page first.
                action?.Invoke(viewController, presenter);

                _currentPresenter = presenter;
                MainWindow.ContentViewController = viewController;
                MainWindow.MakeKeyAndOrderFront(null);

                // The old presenter is disposed only after the new page is in place, so the window
                // never shows a page whose presenter is already disposed.
                oldPresenter?.Dispose();

                BeginUseCase(presenter);
            });
        }

        /// <summary>
        /// Opens a page in a dialog window of its own, over the main window; the page's presenter
        /// lives as long as the dialog.
        /// </summary>
        public TViewController ShowDialog<TViewController, TPresenter, TPresenterInput, TPresenterOutput>()
            where TViewController : BaseViewController<TPresenterInput>, TPresenterOutput, new()
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            TViewController viewController = null;
            // InvokeOnMainThread waits for the block to finish, so viewController is assigned
            // before it is returned.
            NSApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                var presenter = MainClass.Bootstrap.GetContainer().Resolve<TPresenter>();
                viewController = new TViewController();
                viewController.SetPresenter(presenter);
                presenter.SetInput(viewController);
                Log.Info($"Opening dialog of Use Case {presenter.GetType()}");

                var dialog = new NSWindow { ContentViewController = viewController };
                viewController.View.Window = dialog;
                dialog.MakeKeyAndOrderFront(null);
                viewController.ViewWillAppear();
                BeginUseCase(presenter);
            });
            return viewController;
        }

        /// <summary>
        /// async void, so no caller awaits it. The failure is logged with the presenter type and
        /// then rethrown, so it still surfaces as an unhandled error.
        /// </summary>
        private static async void BeginUseCase(IPresenterInputBase presenter)
        {
            try
            {
                // ConfigureAwait(true) resumes on the captured context, the main thread here.
                await presenter.BeginUseCase().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                Log.Error($"Fatal Error caught in {nameof(RouterService)} - BeginUseCase of Presenter {presenter.GetType()} . {e}");
                throw;
            }
        }
    }
}
