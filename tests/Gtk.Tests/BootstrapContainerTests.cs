using System;
using WorkSpacesClient.Gtk;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gtk.Tests
{
    public class BootstrapContainerTests
    {
        /// <summary>
        /// The Linux program's bootstrap, built as Program builds it, resolves every service it
        /// registers. The main window is the only piece that needs a display, so it is handed in.
        /// The core also registers use cases that have no Linux screen (Highlander homerun, smart-card
        /// PIN, switch-back survey, USB device redirection); only those may fail, and only because
        /// the Linux front-end gives them no router or gateway.
        /// </summary>
        [Fact]
        public void EveryRegisteredServiceResolves()
        {
            var container = new GtkBootstrap(new WindowWithoutDisplay()).GetContainer();
            Assert.Empty(ContainerResolution.Failures(container, HasNoLinuxScreen));
        }

        private static readonly string[] UseCasesWithoutLinuxScreen =
        {
            "IHighlanderHomerunRouter", "ISmartCardPinRouter", "ISwitchBackSurveyRouter",
            "IDesktopDeviceRedirectionGateway", "IUsbDevicesWatcher",
        };

        private static bool HasNoLinuxScreen(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                foreach (var missing in UseCasesWithoutLinuxScreen)
                {
                    if (e.Message.Contains($".{missing} "))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
