using System;
using System.IO;
using System.Linq;
using Android.OS;
using Android.Runtime;
using WorkSpacesClient.Droid;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using Xunit;

namespace Droid.Tests
{
    public class DroidStartTests
    {
        [Fact]
        public void FirstStartCopiesTheAssetsAndShowsTheRegistrationPage()
        {
            var data = Path.Combine(Path.GetTempPath(), "droid-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("WSC_ANDROID_DATA", data);
            Looper.PrepareMainLooper();

            var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformResume();
            Looper.MainLooper.RunUntilIdle();

            Assert.True(File.Exists(Path.Combine(application.FilesDir.AbsolutePath, "MenuTemplate.json")));
            var page = activity.SupportFragmentManager.Fragments.Single(f => f.Id == Resource.Id.fragment_container);
            Assert.IsType<RegistrationFragment>(page);
            Assert.NotNull(page.View.FindViewById(Resource.Id.RegistrationAction));

            // A later start of the same version copies nothing again.
            File.Delete(Path.Combine(application.FilesDir.AbsolutePath, "MenuTemplate.json"));
            new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
            Assert.False(File.Exists(Path.Combine(application.FilesDir.AbsolutePath, "MenuTemplate.json")));
        }
    }
}
