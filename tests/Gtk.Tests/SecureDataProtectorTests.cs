using System;
using System.IO;
using System.Security.Cryptography;
using Autofac;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Gtk;
using Xunit;

namespace Gtk.Tests
{
    public class SecureDataProtectorTests
    {
        /// <summary>
        /// The remembered user name comes back from its token only under the key it was stored with.
        /// </summary>
        [Fact]
        public void StoredValueComesBackOnlyUnderItsKey()
        {
            var home = Path.Combine(Path.GetTempPath(), "gtk-tests-" + Guid.NewGuid().ToString("N"));
            var previousHome = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", home);
            try
            {
                var protector = new GtkBootstrap(new BootstrapContainerTests.WindowWithoutDisplay())
                    .GetContainer().Resolve<ISecureDataProtector>();
                var token = protector.Store("username:WSlocal+ABC123", "alice");

                Assert.NotEqual("alice", token);
                Assert.Equal("alice", protector.Retrieve("username:WSlocal+ABC123", token));
                Assert.ThrowsAny<CryptographicException>(() => protector.Retrieve("username:WSlocal+OTHER1", token));
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", previousHome);
                if (Directory.Exists(home))
                {
                    Directory.Delete(home, true);
                }
            }
        }
    }
}
