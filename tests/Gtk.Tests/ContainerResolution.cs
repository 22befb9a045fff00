using System;
using System.Collections.Generic;
using Autofac;
using Autofac.Core;

namespace Gtk.Tests
{
    /// <summary>
    /// Resolves every service a bootstrap's container registers and lists those that fail, except
    /// the failures the caller says the platform may have. Windows.Tests compiles this file too.
    /// </summary>
    internal static class ContainerResolution
    {
        public static List<string> Failures(IContainer container, Func<DependencyResolutionException, bool> mayFail)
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
                    catch (DependencyResolutionException e) when (mayFail(e))
                    {
                    }
                    catch (Exception e)
                    {
                        failures.Add($"{service.Description}: {e.Message}");
                    }
                }
            }
            return failures;
        }
    }
}
