/*
 * Extends the menu presenter output so that windows exposing menu bars can be registered with it
 * and unregistered from it.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Gtk.Infrastructure;

namespace WorkSpacesClient.Gtk.UseCases.MenuUseCase;

public interface IGtkMenuPresenterOutput : IMenuPresenterOutput
{
    void RegisterWindow(IGtkWindowWithMenu window);

    void UnregisterWindow(IGtkWindowWithMenu window);
}
