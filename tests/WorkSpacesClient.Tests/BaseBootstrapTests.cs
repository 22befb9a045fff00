using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Core;
using Xunit;

namespace WorkSpacesClient.Tests
{
    public class BaseBootstrapTests
    {
        /// <summary>
        /// Every service the core's bootstrap registers (with the front-end's platform services
        /// faked) must resolve, or the program fails when it first reaches that part.
        /// </summary>
        [Fact]
        public void EveryRegisteredServiceResolves()
        {
            var container = TestBootstrap.Instance.Container;
            var failures = new List<string>();
            using (var scope = container.BeginLifetimeScope())
            {
                foreach (var service in container.ComponentRegistry.Registrations
                             .SelectMany(r => r.Services)
                             .Where(s => s is TypedService || s is KeyedService)
                             .Distinct())
                {
                    try
                    {
                        scope.ResolveService(service);
                    }
                    catch (Exception e)
                    {
                        failures.Add($"{service}: {e.GetBaseException().Message}");
                    }
                }
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
