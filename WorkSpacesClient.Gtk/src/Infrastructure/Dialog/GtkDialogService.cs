/*
 * Opens a dialog driven by a presenter. The presenter is resolved from the Autofac scope, and the
 * view is created by reflection. Each is then wired to the other, and the dialog is registered
 * under the presenter type before it is shown. The presenter's use case starts only once the view
 * is realized, so the optional startup action always runs before it.
 */
using System;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Gtk.Infrastructure.Dialog;

public class GtkDialogService : BaseDialogService
{
    private readonly ILifetimeScope _lifetimeScope;

    public GtkDialogService(ILifetimeScope lifetimeScope)
    {
        _lifetimeScope = lifetimeScope;
    }

    public void ShowDialog<TView, TPresenter, TPresenterInput, TPresenterOutput>(
        bool modal = false,
        Action<TView, TPresenter> startupAction = null,
        bool hasBackground = false)
        where TView : GtkViewBase<TPresenterInput>, TPresenterOutput, IDialogView
        where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
        where TPresenterInput : class, IPresenterInputBase
        where TPresenterOutput : class, IPresenterOutputBase
    {
        // Returns without creating a dialog when the base validation rejects this presenter type.
        if (!PreCreationValidation(typeof(TPresenter)))
        {
            return;
        }

        var presenter = _lifetimeScope.Resolve<TPresenter>();
        // The view needs a public parameterless constructor, since Activator.CreateInstance is
        // given no arguments.
        var view = (TView)Activator.CreateInstance(typeof(TView));
        view.SetPresenter(presenter);
        presenter.SetInput(view);

        Log.Info($"Navigating to Use Case {presenter.GetType()}");

        if (startupAction != null)
        {
            startupAction(view, presenter);
        }

        // Errors from BeginUseCase are logged and then rethrown from this async event handler.
        view.Realized += async (sender, args) =>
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
        };

        var dialog = new BaseDialog<TPresenter>(this, hasBackground);
        RegisterDialog(typeof(TPresenter), dialog);

        dialog.SetView(view);
        dialog.Modal = modal;
        dialog.Show();
    }
}
