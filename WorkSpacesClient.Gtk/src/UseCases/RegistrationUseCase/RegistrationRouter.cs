/*
 * Implements the registration router by passing the pre-session navigation, with the caller's
 * arguments unchanged, to the shared GTK router. NavigateToHighlanderStreaming always throws
 * NotSupportedException.
 */
using System;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;

namespace WorkSpacesClient.Gtk.UseCases.RegistrationUseCase
{
    public class RegistrationRouter : IRegistrationRouter
    {
        private readonly IGtkRouter _gtkRouter;

        public RegistrationRouter(IGtkRouter gtkRouter)
        {
            _gtkRouter = gtkRouter;
        }

        public void NavigateToHighlanderStreaming()
        {
            throw new NotSupportedException();
        }

        public void NavigateToBeginPresessionUseCase(bool newSession, StartUpConfigDto startUpConfigDto)
        {
            _gtkRouter.NavigateToBeginPreSessionUseCase(newSession, startUpConfigDto);
        }
    }
}
