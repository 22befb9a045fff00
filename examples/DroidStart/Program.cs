using System;
using System.Linq;
using Android.OS;
using Android.Runtime;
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
