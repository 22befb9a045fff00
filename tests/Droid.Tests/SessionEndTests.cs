using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid;
using WorkSpacesClient.Droid.InSession.UI;
using WorkSpacesClient.Droid.UseCases.DisplayWorkspaceStatusUseCase;
using WorkSpacesClient.Droid.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Droid.UseCases.RegistrationUseCase;
using WorkSpacesClient.Droid.UseCases.SessionEndedUseCase;
using Xunit;
using static Droid.Tests.DroidStartTests;

// The Android stand-in has one main looper and one resource table for the process: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Droid.Tests
{
    public class SessionEndTests
    {
        /// <summary>
        /// A compute-type change ends its session on the status page; the user registers and signs in
        /// again from there, and a plain disconnect of that later session shows the session-ended page.
        /// </summary>
        [Fact]
        public void ALaterSessionsDisconnectEndsOnTheSessionEndedPageAfterAComputeTypeChange()
        {
            var activity = Start(out _);
            RegisterAndSignIn(activity, "bob", "bob-pass");
            Looper.MainLooper.RunUntil(() => Page(activity) is InSessionFragment, 20000);

            activity.Bootstrap.Resolve<IMenuPresenterInput>().OnMenuItemClick(new ActionContext { ActionHandler = "change_compute_type_action_handler" });
            Looper.MainLooper.RunUntilIdle();
            var types = activity.SupportFragmentManager.Fragments.OfType<ChangeComputeTypeFragment>().Single().View;
            Looper.MainLooper.RunUntil(() => types.FindViewById<ViewGroup>(Resource.Id.TypeContainer).ChildCount > 0, 10000);
            types.FindViewById<ViewGroup>(Resource.Id.TypeContainer).GetChildAt(0).PerformClick();
            types.FindViewById(Resource.Id.UpdateButton).PerformClick();
            Looper.MainLooper.RunUntil(() => Page(activity)?.View?.FindViewById<TextView>(Resource.Id.title)?.Text == LocalizedStrings.UPDATE_SUCCEEDED, 15000);

            Page(activity).View.FindViewById(Resource.Id.backToRegistration).PerformClick();
            Looper.MainLooper.RunUntil(() => Page(activity) is RegistrationFragment, 15000);
            // The page has read the saved registrations once it preselects the code.
            Looper.MainLooper.RunUntil(() => ((TextView)Page(activity).View.FindViewById(Resource.Id.registration_code_text)).Text == "WSlocal+ABC123", 15000);
            RegisterAndSignIn(activity, "bob", "bob-pass");
            Looper.MainLooper.RunUntil(() => Page(activity) is InSessionFragment, 20000);

            activity.OnBackPressed();
            AlertDialog.Shown.Last().Click(true);
            Looper.MainLooper.RunUntil(() => Page(activity) is SessionEndedFragment or DisplayWorkspaceStatusFragment, 15000);
            Assert.IsType<SessionEndedFragment>(Page(activity));
        }
    }
}
