using Autofac;
using Gtk.Tests;
using Xunit;
using HelperBootstrap = WorkSpacesClient.Windows.Helper.WindowsBootstrap;
using ServiceBootstrap = WorkSpacesClient.Windows.Service.WindowsBootstrap;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Windows.Tests
{
    public class BootstrapContainerTests
    {
        /// <summary>
        /// Every service that the service's and the helper's bootstraps register resolves. Off
        /// Windows the update worker's constructor stops at the machine-level TEMP variable, so
        /// there only what rests on it may fail, and only for that reason.
        /// </summary>
        [Fact]
        public void EveryRegisteredServiceResolves()
        {
            AssertEveryServiceResolves(new ServiceBootstrap().GetContainer());
            AssertEveryServiceResolves(new HelperBootstrap().GetContainer());
        }

        private static void AssertEveryServiceResolves(IContainer container)
        {
            Assert.Empty(ContainerResolution.Failures(container, e => !OperatingSystem.IsWindows() && StopsAtMachineTemp(e)));
        }

        private static bool StopsAtMachineTemp(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                if (e is ArgumentNullException && e.StackTrace?.Contains("SilentUpdateWorker..ctor") == true)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
