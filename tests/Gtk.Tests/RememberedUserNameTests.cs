/*
 * Checks that the Linux bootstrap's registration cache keeps a user name per registration code and
 * returns it. The name must not appear as the plain JSON string in RegistrationList.json. HOME
 * points at a fresh temporary folder for the test, and the finally block restores it and deletes
 * the folder.
 */
using System;
using System.IO;
using Autofac;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationCacheUseCase;
using WorkSpacesClient.Gtk;
using Xunit;

namespace Gtk.Tests
{
    public class RememberedUserNameTests
    {
        /// <summary>
        /// The Linux program remembers the signed-in user name for a registration: it is kept
        /// sealed in the saved registration list and comes back for that registration.
        /// </summary>
        [Fact]
        public void UserNameIsKeptSealedAndComesBack()
        {
            var home = Path.Combine(Path.GetTempPath(), "gtk-tests-" + Guid.NewGuid().ToString("N"));
            var previousHome = Environment.GetEnvironmentVariable("HOME");
            // Set before the bootstrap is built, so anything it derives from HOME uses the
            // temporary folder.
            Environment.SetEnvironmentVariable("HOME", home);
            try
            {
                var registrations = new GtkBootstrap(new WindowWithoutDisplay())
                    .GetContainer().Resolve<IRegistrationCacheInteractor>();
                // The registration is saved first, then the name against the same code. Wait
                // blocks until each save completes, so the file read below sees both.
                registrations.SaveRegistrationCode("SLiad+ABC123", "example-org", Regions.DefaultRegion).Wait();
                registrations.SaveUserName("SLiad+ABC123", "alice").Wait();

                Assert.Equal("alice", registrations.GetUsername("SLiad+ABC123"));
                // The search is recursive because the file's folder under HOME is not fixed here;
                // indexing throws if no file was written.
                var saved = File.ReadAllText(Directory.GetFiles(home, "RegistrationList.json", SearchOption.AllDirectories)[0]);
                Assert.DoesNotContain("\"alice\"", saved);
            }
            finally
            {
                // If HOME was unset before, restoring null removes the variable again.
                Environment.SetEnvironmentVariable("HOME", previousHome);
                if (Directory.Exists(home))
                {
                    Directory.Delete(home, true);
                }
            }
        }
    }
}
