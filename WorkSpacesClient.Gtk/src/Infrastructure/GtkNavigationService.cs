/*
 * Replaces the main window's content with a new view and presenter pair. Each navigation resolves
 * the presenter from the Autofac scope and creates the view with its parameterless constructor. It
 * then wires the two to each other and lets the caller's action configure them. After that it
 * shows the view, disposes the previous presenter, and queues the presenter's BeginUseCase on the
 * GTK main loop. _currentPresenter is the only state kept between calls.
 */
using System;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using GTK = Gtk;

namespace WorkSpacesClient.Gtk.Infrastructure
{
    /// <summary>
    /// Implementation for Gtk UI
    /// </summary>
    public class GtkNavigationService : IGtkNavigationService
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IGtkMainWindow _mainWindow;
        /// <summary>
        /// Null until the first navigation; each navigation replaces it and disposes the one it
        /// replaced.
        /// </summary>
        private PresenterBase _currentPresenter = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="lifetimeScope"></param>
        /// <param name="mainWindow"></param>
        public GtkNavigationService(ILifetimeScope lifetimeScope, IGtkMainWindow mainWindow)
        {
            _lifetimeScope = lifetimeScope;
            _mainWindow = mainWindow;
        }

        /// <inheritdoc />
        public void NavigateTo<TView, TPresenter, TPresenterInput, TPresenterOutput>()
            where TView : GtkViewBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            // A null action skips the caller configuration step.
            InternalNavigateToAsync<TView, TPresenter, TPresenterInput, TPresenterOutput>(null); // null for action
        }

        /// <inheritdoc />
        public void NavigateTo<TView, TPresenter, TPresenterInput, TPresenterOutput>(Action<TView, TPresenter> action)
            where TView : GtkViewBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {
            InternalNavigateToAsync<TView, TPresenter, TPresenterInput, TPresenterOutput>(action);
        }

        private void InternalNavigateToAsync<TView, TPresenter, TPresenterInput, TPresenterOutput>(Action<TView, TPresenter> action)
            where TView : GtkViewBase<TPresenterInput>, TPresenterOutput
            where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
            where TPresenterInput : class, IPresenterInputBase
            where TPresenterOutput : class, IPresenterOutputBase
        {

            // Saved before it is replaced so it can be disposed once the new view is showing.
            PresenterBase oldPresenter = this._currentPresenter;
            TPresenter presenter = _lifetimeScope.Resolve<TPresenter>();

            // TView needs a public parameterless constructor; otherwise Activator throws before
            // any state changes.
            TView view = Activator.CreateInstance(typeof(TView)) as TView;

            // Both directions are wired before the action runs, so the action receives a connected
            // pair.
            view.SetPresenter(presenter);
            presenter.SetInput(view);

            Log.Info($"Navigating to Use Case {presenter.GetType()}");

            // Runs before SetContent, so its changes are in place when the view appears.
            action?.Invoke(view, presenter);


            _currentPresenter = presenter;
            _mainWindow.SetContent(view);

            // Disposal comes only after the new presenter is current and its view set.
            oldPresenter?.Dispose();

            // Application.Invoke queues this on the GTK main thread, so BeginUseCase starts after
            // this method has returned; ConfigureAwait(true) keeps later steps on that context.
            GTK.Application.Invoke(async (a, b) =>
            {
                try
                {
                    await presenter.BeginUseCase().ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    Log.Error($"Fatal Error caught in {GetType()} - BeginUseCase of Presenter {presenter.GetType()} . {e}");
                    // The exception is logged with the presenter type and rethrown from the queued
                    // handler; NavigateTo has already returned and never sees it.
                    throw;
                }
            });
        }
    }
}
