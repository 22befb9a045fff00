/*
 * Opens a use case in its own DialogWindow rather than as the main window's page. ShowDialog
 * resolves the presenter and view model from the Autofac scope, links them both ways, lets the
 * caller adjust them, then wraps the located view in a window registered under the presenter type.
 * The registration lasts until the window closes, when it is removed and the presenter disposed.
 * The use case itself begins only once the window has loaded.
 */
using System;
using System.Windows;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Windows.Infrastructure.Dialog
{
    /// <summary>
    /// Shows a use case in its own dialog window, at most one per presenter type.
    /// </summary>
    public class DialogService : BaseDialogService
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly MainWindow _mainWindow;

        public DialogService(ILifetimeScope lifetimeScope, MainWindow mainWindow)
        {
            _lifetimeScope = lifetimeScope;
            _mainWindow = mainWindow;
        }

        public void ShowDialog<TViewModel, TPresenter, TPresenterInput, TPresenterOutput>(
            bool modal = false,
            Action<TViewModel, TPresenter> startupAction = null,
            bool hasBackground = false)
            where TViewModel : DialogViewModelBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            // When the base class turns this presenter type down, nothing is resolved or shown.
            if (!PreCreationValidation(typeof(TPresenter)))
            {
                return;
            }

            var presenter = _lifetimeScope.Resolve<TPresenter>();
            var viewModel = _lifetimeScope.Resolve<TViewModel>();
            viewModel.SetPresenter(presenter);
            presenter.SetInput(viewModel);
            Log.Info($"Navigating to Use Case {presenter.GetType()}");
            // Runs after both links are in place, so the action can call either side, and before
            // the window reads DialogTitle.
            startupAction?.Invoke(viewModel, presenter);

            var dialog = new DialogWindow(ViewLocator.CreateView(viewModel), viewModel.WindowShouldClose);
            viewModel.DialogWindow = dialog;
            dialog.SetTitle(viewModel.DialogTitle);
            // Owner is set only when a background is asked for and the main window is showing;
            // otherwise the dialog stands alone.
            if (hasBackground && _mainWindow.IsVisible)
            {
                dialog.Owner = _mainWindow;
            }
            RegisterDialog(typeof(TPresenter), dialog);
            dialog.Closed += (sender, args) =>
            {
                DeregisterDialog(typeof(TPresenter));
                presenter.Dispose();
            };
            dialog.Loaded += async (sender, args) =>
            {
                try
                {
                    // ConfigureAwait(true) keeps the rest of the handler on the UI thread; a
                    // failure is logged and then rethrown.
                    await presenter.BeginUseCase().ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    Log.Error($"Fatal Error caught in {GetType()} - BeginUseCase of Presenter {presenter.GetType()} . {e}");
                    throw;
                }
            };

            if (modal)
            {
                dialog.ShowDialog();
            }
            else
            {
                dialog.Show();
            }
        }
    }
}
