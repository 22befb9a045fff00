using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.ErrorUseCase;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.InSession;

namespace WorkSpacesClient.Gtk.UseCases.PcoipSessionProvisionUseCase
{
    /// <summary>
    /// Routes out of PCoIP session provisioning: pages go through the GTK router, streaming starts
    /// through the session factory.
    /// </summary>
    public class PcoipSessionProvisionRouter : ISessionProvisionRouter
    {
        private readonly IGtkRouter _gtkRouter;
        private readonly GtkSessionFactory _sessionFactory;

        public PcoipSessionProvisionRouter(IGtkRouter gtkRouter, GtkSessionFactory sessionFactory)
        {
            _gtkRouter = gtkRouter;
            _sessionFactory = sessionFactory;
        }

        public void NavigateToReconnectUseCase() => _gtkRouter.NavigateToReconnect();

        public void NavigateToBeginPreSessionUseCase() => _gtkRouter.NavigateToBeginPreSessionUseCase();

        public void NavigateToRegisterUseCase() => _gtkRouter.NavigateToRegisterUseCase();

        public void NavigateToErrorUseCase(ErrorContextDto context) => _gtkRouter.NavigateToErrorUseCase(context);

        public void NavigateToStreamingUseCase(PreparedResource resource)
        {
            // A null resource means there is nothing to stream, so the current page stays.
            if (resource == null)
            {
                return;
            }

            Log.Debug("navigating to streaming");
            _sessionFactory.ConstructPcoipSession(resource);
        }

        public void NavigateToSessionEndedUseCase() => _gtkRouter.NavigateToSessionEndedUseCase();
    }
}
