using Autofac;
using Autofac.Core;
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
            var failures = new List<string>();
            foreach (var registration in container.ComponentRegistry.Registrations)
            {
                foreach (var service in registration.Services)
                {
                    try
                    {
                        if (service is KeyedService keyed)
                        {
                            container.ResolveKeyed(keyed.ServiceKey, keyed.ServiceType);
                        }
                        else if (service is TypedService typed)
                        {
                            container.Resolve(typed.ServiceType);
                        }
                    }
                    catch (DependencyResolutionException e) when (!OperatingSystem.IsWindows() && StopsAtMachineTemp(e))
                    {
                    }
                    catch (Exception e)
                    {
                        failures.Add($"{service.Description}: {e.Message}");
                    }
                }
            }
            Assert.Empty(failures);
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
