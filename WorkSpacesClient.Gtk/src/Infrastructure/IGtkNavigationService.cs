/*
 * Navigation contract that moves to a use case named by its view type, presenter type, and their
 * input and output interfaces. The constraints require the view to implement the presenter's
 * output, and the presenter to implement its input. The second overload also takes an action that
 * receives the view and the presenter.
 */
using System;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Gtk.Infrastructure;

public interface IGtkNavigationService
{
    void NavigateTo<TView, TPresenter, TPresenterInput, TPresenterOutput>()
        where TView : GtkViewBase<TPresenterInput>, TPresenterOutput
        where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
        where TPresenterInput : class, IPresenterInputBase
        where TPresenterOutput : class, IPresenterOutputBase;

    void NavigateTo<TView, TPresenter, TPresenterInput, TPresenterOutput>(Action<TView, TPresenter> action)
        where TView : GtkViewBase<TPresenterInput>, TPresenterOutput
        where TPresenter : PresenterBase<TPresenterOutput>, TPresenterInput
        where TPresenterInput : class, IPresenterInputBase
        where TPresenterOutput : class, IPresenterOutputBase;
}
