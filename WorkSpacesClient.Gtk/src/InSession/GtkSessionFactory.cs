/*
 * Sets up an in-session PCoIP stream for a prepared resource. ConstructPcoipSession resolves the
 * protocol adapter from the Autofac scope, gives it the resource, links a new metric tracker to it
 * both ways and makes it the protocol manager's current protocol. It then builds keyboard, mouse
 * and topology handlers around that same adapter, hands them to the window manager through
 * SetupInSession, and finally hides the main window.
 */
using Autofac;
using WorkSpacesClient.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions;
using WorkSpacesClient.Gtk.InSession.Keyboard;
using WorkSpacesClient.Gtk.InSession.Pcoip;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.WindowManager;

namespace WorkSpacesClient.Gtk.InSession
{
    public class GtkSessionFactory
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IGtkWindowManager _windowManager;
        private readonly ProtocolManager _protocolManager;
        private readonly IGtkMainWindow _mainWindow;
        private readonly FocusEvent _focusEvent;

        public GtkSessionFactory(ILifetimeScope lifetimeScope, IGtkWindowManager windowManager,
            ProtocolManager protocolManager, IGtkMainWindow mainWindow, FocusEvent focusEvent)
        {
            _lifetimeScope = lifetimeScope;
            _windowManager = windowManager;
            _protocolManager = protocolManager;
            _mainWindow = mainWindow;
            _focusEvent = focusEvent;
        }

        public void ConstructPcoipSession(PreparedResource resource)
        {
            // Resolved from the injected lifetime scope, so the container supplies the adapter's
            // own dependencies; every handler created below wraps this one adapter instance.
            GtkPcoipProtocolAdapter pcoipAdapter = _lifetimeScope.Resolve<GtkPcoipProtocolAdapter>();

            pcoipAdapter.SetResource(resource);

            // The tracker and the adapter each get a reference to the other before the adapter is
            // registered as the current protocol.
            InSessionMetricTracker inSessionMetricTracker = new InSessionMetricTracker();
            inSessionMetricTracker.SetAdapter(pcoipAdapter);
            pcoipAdapter.SetMetricsTracker(inSessionMetricTracker);

            _protocolManager.SetProtocol(pcoipAdapter);

            IGtkKeyboardHandler gtkScanCodeKeyboardHandler = new GtkScanCodeKeyboardHandler(pcoipAdapter);
            // The window manager is also passed as the full-screen menu action; the as-cast yields
            // null if it does not implement IToggleFullScreenMenuAction.
            GtkKeyboardSyncHandler keyboardSyncHandler =
                new GtkKeyboardSyncHandler(pcoipAdapter, _windowManager, gtkScanCodeKeyboardHandler, _focusEvent, _windowManager as IToggleFullScreenMenuAction);

            GtkMouseEventHandler mouseEventHandler = new GtkMouseEventHandler(pcoipAdapter);

            TopologyChangedHandler topologyChangedHandler =
                new TopologyChangedHandler(_windowManager, pcoipAdapter);

            // All three handlers reach the window manager in one call, and the main window is
            // hidden only after that setup.
            _windowManager.SetupInSession(topologyChangedHandler, mouseEventHandler, keyboardSyncHandler);

            HideMainWindow();
        }

        private void HideMainWindow()
        {
            _mainWindow.HideWindow();
        }
    }
}
