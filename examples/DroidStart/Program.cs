using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WorkSpacesClient.Droid;

// Android's process start: the main thread gets its looper, the application is created and told
// it was created, then the launcher activity is created, started and resumed.
Looper.PrepareMainLooper();
var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
application.OnCreate();

var activity = new MainActivity();
activity.PerformCreate(null);
activity.PerformResume();
Looper.MainLooper.RunUntilIdle();

var page = activity.SupportFragmentManager.Fragments.FirstOrDefault(f => f.Id == Resource.Id.fragment_session);
Console.WriteLine($"Page: {page?.GetType().Name ?? "none"}");

// The texts the page shows, top to bottom.
IEnumerable<View> Views(View view) => new[] { view }.Concat(view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Views(group.GetChildAt(i))) : Enumerable.Empty<View>());
foreach (var text in Views(page.View).OfType<TextView>().Where(t => t.Visibility == ViewStates.Visible && !string.IsNullOrEmpty(t.Text)))
    Console.WriteLine($"  {text.GetType().Name}: {text.Text}");
