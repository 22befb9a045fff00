using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Droid;
using WorkSpacesClient.Droid.UseCases.Authenticate.WarpDriveAuthentication;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;
using WorkSpacesClient.Droid.InSession.UI;
using Android.App;
using Android.Content.Res;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using Xunit;

namespace Droid.Tests
{
    public class DroidStartTests
    {
        static DroidStartTests()
        {
            // The service stand-in on a free loopback port; the WSlocal region points at it.
            var app = ServiceStandIn.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "service-data.json") });
            app.StartAsync().GetAwaiter().GetResult();
            Environment.SetEnvironmentVariable(Regions.LocalServiceUrlSetting, app.Urls.First() + "/");
        }

        /// <summary>What Android does when the app starts, for a new install (own data folder).</summary>
        internal static MainActivity Start(out MainApplication application)
        {
            Environment.SetEnvironmentVariable("WSC_ANDROID_DATA", Path.Combine(Path.GetTempPath(), "droid-tests-" + Guid.NewGuid().ToString("N")));
            Looper.PrepareMainLooper();
            application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformResume();
            Looper.MainLooper.RunUntilIdle();
            return activity;
        }

        internal static AndroidX.Fragment.App.Fragment Page(MainActivity activity) =>
            activity.SupportFragmentManager.Fragments.SingleOrDefault(f => f.Id == Resource.Id.fragment_session);

        [Fact]
        public void FirstStartCopiesTheAssetsAndShowsTheRegistrationPage()
        {
            var activity = Start(out var application);
            var menuTemplate = Path.Combine(application.FilesDir.AbsolutePath, "MenuTemplate.json");

            Assert.True(File.Exists(menuTemplate));
            var page = Assert.IsType<RegistrationFragment>(Page(activity));
            Assert.NotNull(page.View.FindViewById(Resource.Id.RegistrationAction));

            // A later start of the same version copies nothing again.
            File.Delete(menuTemplate);
            new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
            Assert.False(File.Exists(menuTemplate));
        }

        /// <summary>
        /// Registers the stand-in's code on the registration page and signs in on the sign-in page it
        /// opens: once the page shows, the user types into its fields; the test plays the page's own
        /// submit script (posts the form, then the web view follows the page to the address it got).
        /// </summary>
        internal static void RegisterAndSignIn(MainActivity activity, string user, string password)
        {
            var registration = Assert.IsType<RegistrationFragment>(Page(activity));
            ((TextView)registration.View.FindViewById(Resource.Id.registration_code_text)).Text = "WSlocal+ABC123";
            registration.View.FindViewById(Resource.Id.RegistrationAction).PerformClick();

            View SignIn() => (Page(activity) as WarpDriveAuthenticationFragment)?.View;
            Looper.MainLooper.RunUntil(() => SignIn()?.FindViewById(Resource.Id.WarpdriveTransitionView).Visibility == ViewStates.Gone, 15000);
            var signInView = SignIn().FindViewById<WebView>(Resource.Id.WarpDriveWebView);
            Assert.True(signInView.Page.Type("wdc_username", user));
            Assert.True(signInView.Page.Type("wdc_password", password));

            using var browser = new HttpClient();
            var form = new FormUrlEncodedContent(signInView.Page.FormFields("wdc_form"));
            var answer = browser.PostAsync(new Uri(new Uri(signInView.Page.Url), "signin"), form).Result.Content.ReadAsStringAsync().Result;
            signInView.NavigateFromPage(JsonDocument.Parse(answer).RootElement.GetProperty("location").GetString());
        }

        [Fact]
        public void ConnectingShowsTheSessionWhereATapLandsAndDisconnectingEndsIt()
        {
            var activity = Start(out _);
            RegisterAndSignIn(activity, "bob", "bob-pass");

            Looper.MainLooper.RunUntil(() => Page(activity) is InSessionFragment, 20000);
            var session = Assert.IsType<InSessionFragment>(Page(activity)).inSessionView;

            // A tap on the session goes to the host at the place tapped: once the host's picture
            // shows, its frame changes there (the native stand-in marks a press), and not elsewhere.
            int x = session.Width / 4, y = session.Height / 4;
            int Frame(int vx, int vy) => session.ProjectedBitmap.GetPixel(vx * session.ProjectedBitmap.Width / session.Width, vy * session.ProjectedBitmap.Height / session.Height);
            Looper.MainLooper.RunUntil(() => session.ProjectedBitmap != null && Frame(3 * x, 3 * y) != 0, 5000);
            int tapped = Frame(x, y), elsewhere = Frame(3 * x, 3 * y);
            var time = SystemClock.UptimeMillis();
            session.DispatchTouchEvent(MotionEvent.Obtain(time, time, MotionEventActions.Down, x, y, 0));
            session.DispatchTouchEvent(MotionEvent.Obtain(time, time + 50, MotionEventActions.Up, x, y, 0));
            Looper.MainLooper.RunUntil(() => Frame(x, y) != tapped, 5000);
            Assert.NotEqual(tapped, Frame(x, y));
            Assert.Equal(elsewhere, Frame(3 * x, 3 * y));

            // Back in a session asks whether to disconnect; Yes ends the session.
            var dialogs = AlertDialog.Shown.Count;
            activity.OnBackPressed();
            Assert.Equal(dialogs + 1, AlertDialog.Shown.Count);
            AlertDialog.Shown.Last().Click(true);
            Looper.MainLooper.RunUntil(() => Page(activity) is SessionEndedFragment, 15000);
            Assert.IsType<SessionEndedFragment>(Page(activity));
        }
    }
}
