// Stand-in for the Android platform: the AndroidX (appcompat, fragment, core, drawerlayout) and
// Material components the Android front-end uses. Fragment transactions run on the main looper
// and take a fragment through its lifecycle (create, create view, view created, resume), as the
// AndroidX fragment manager does.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity
    {
        FragmentManager fragmentManager;
        public FragmentActivity() { }
        public FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager(this, null);
        protected override void OnResume() { base.OnResume(); SupportFragmentManager.ResumeAll(); }
        protected override void OnPause() { SupportFragmentManager.PauseAll(); base.OnPause(); }
    }

    public class Fragment : Java.Lang.Object
    {
        FragmentManager childFragmentManager;
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public bool IsAdded => Activity != null;
        public bool IsResumed { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsVisible => IsAdded && !IsHidden && View != null;
        public Bundle Arguments { get; set; }
        public Resources Resources => Activity?.Resources ?? Resources.System;
        public FragmentManager FragmentManager { get; internal set; }
        public FragmentManager ParentFragmentManager => FragmentManager;
        public FragmentManager ChildFragmentManager => childFragmentManager ??= new FragmentManager(Activity, this);
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);

        public Context RequireContext() => Context ?? throw new InvalidOperationException("Fragment " + this + " not attached to a context.");
        public FragmentActivity RequireActivity() => Activity ?? throw new InvalidOperationException("Fragment " + this + " not attached to an activity.");
        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) { }
        public void StartActivity(Intent intent) => Activity?.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => Activity?.StartActivityForResult(intent, requestCode);
    }

    public class DialogFragment : Fragment
    {
        public const int StyleNormal = 0;
        public const int StyleNoTitle = 1;
        public DialogFragment() { }
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;
        /// <summary>
        /// This stub ignores style and theme; AndroidX stores them and uses them when it creates
        /// the dialog.
        /// </summary>
        public void SetStyle(int style, int theme) { }
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        public virtual void Dismiss() { Dialog?.Dismiss(); FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss(); }
        public virtual void DismissAllowingStateLoss() => Dismiss();
        internal void CreateDialog() { Dialog = OnCreateDialog(null); if (View != null) Dialog.SetContentView(View); Dialog.Show(); }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly Fragment parent;
        readonly List<Fragment> fragments = new List<Fragment>();
        internal FragmentManager(FragmentActivity activity, Fragment parent) { this.activity = activity; this.parent = parent; }

        public IList<Fragment> Fragments => fragments.ToList();
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);
        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => f.Id == id);
        /// <summary>
        /// This stub runs everything queued on the main looper and always returns true; AndroidX
        /// runs only pending fragment transactions and returns whether there were any.
        /// </summary>
        public bool ExecutePendingTransactions() { Looper.MainLooper.RunUntilIdle(0); return true; }

        ViewGroup Container(int id) =>
            id == 0 ? null : (parent?.View?.FindViewById(id) ?? activity.FindViewById(id)) as ViewGroup
                ?? throw new ArgumentException("No view found for id 0x" + id.ToString("x") + " for fragment");

        /// <summary>
        /// Adding a fragment that is already added puts it in the list a second time here, where
        /// AndroidX throws an IllegalStateException.
        /// </summary>
        internal void Add(int containerViewId, Fragment f, string tag)
        {
            f.Tag = tag ?? f.Tag;
            f.Id = containerViewId;
            f.FragmentManager = this;
            f.Activity = activity;
            fragments.Add(f);
            f.OnAttach(activity);
            f.OnCreate(null);
            var container = Container(containerViewId);
            var view = f.OnCreateView(LayoutInflater.From(activity), container, null);
            f.View = view;
            if (view != null)
            {
                container?.AddView(view);
                f.OnViewCreated(view, null);
            }
            f.OnActivityCreated(null);
            if (f is DialogFragment d) d.CreateDialog();
            f.OnStart();
            // The fragment is resumed at once unless the activity is finishing; AndroidX moves it
            // only as far as the activity's own state.
            if (!activity.IsFinishing) { f.IsResumed = true; f.OnResume(); }
        }

        internal void Remove(Fragment f)
        {
            if (!fragments.Remove(f)) return;
            if (f.IsResumed) { f.IsResumed = false; f.OnPause(); }
            f.OnStop();
            if (f.View != null)
            {
                f.OnDestroyView();
                f.View.Parent?.RemoveView(f.View);
                f.View = null;
            }
            f.OnDestroy();
            f.OnDetach();
            f.Activity = null;
        }

        internal void Replace(int containerViewId, Fragment f, string tag)
        {
            foreach (var old in fragments.Where(o => o.Id == containerViewId).ToList()) Remove(old);
            Add(containerViewId, f, tag);
        }

        internal void ResumeAll() { foreach (var f in fragments.Where(f => !f.IsResumed).ToList()) { f.IsResumed = true; f.OnResume(); } }
        internal void PauseAll() { foreach (var f in fragments.Where(f => f.IsResumed).ToList()) { f.IsResumed = false; f.OnPause(); } }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        /// <summary>
        /// Nothing goes on a back stack in this stub, so Back never pops a transaction, unlike
        /// AndroidX.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) => this;
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { ops.Add(() => manager.Add(containerViewId, fragment, null)); return this; }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { ops.Add(() => manager.Add(containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Add(Fragment fragment, string tag) { ops.Add(() => manager.Add(0, fragment, tag)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { ops.Add(() => manager.Replace(containerViewId, fragment, null)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { ops.Add(() => manager.Replace(containerViewId, fragment, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }
        /// <summary>
        /// Hide and Show only set the flag here; AndroidX also sets the fragment's view to gone or
        /// visible.
        /// </summary>
        public FragmentTransaction Hide(Fragment fragment) { ops.Add(() => fragment.IsHidden = true); return this; }
        public FragmentTransaction Show(Fragment fragment) { ops.Add(() => fragment.IsHidden = false); return this; }
        /// <summary>
        /// Detach and Attach only toggle the hidden flag in this stub; AndroidX destroys the
        /// fragment's view on detach and builds it again on attach.
        /// </summary>
        public FragmentTransaction Detach(Fragment fragment) { ops.Add(() => fragment.IsHidden = true); return this; }
        public FragmentTransaction Attach(Fragment fragment) { ops.Add(() => fragment.IsHidden = false); return this; }

        /// <summary>As on Android, the transaction runs later on the main thread.</summary>
        public int Commit() { var run = ops.ToList(); Looper.MainLooper.Post(() => run.ForEach(op => op())); return 0; }
        public int CommitAllowingStateLoss() => Commit();
        public void CommitNow() => ops.ForEach(op => op());
    }
}

namespace AndroidX.AppCompat.App
{
    public class ActionBar : Java.Lang.Object
    {
        public bool IsShowing { get; private set; } = true;
        public void Hide() => IsShowing = false;
        public void Show() => IsShowing = true;
    }

    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        public AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Never null in this stub; AppCompat returns null when the theme has no action bar.
        /// </summary>
        public ActionBar SupportActionBar { get; } = new ActionBar();
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        AlertDialog(Context context) : base(context) { }
        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(new AlertDialog(context)) { }
            public new Builder SetTitle(int resId) { base.SetTitle(resId); return this; }
            public new Builder SetTitle(string title) { base.SetTitle(title); return this; }
            public new Builder SetMessage(int resId) { base.SetMessage(resId); return this; }
            public new Builder SetMessage(string message) { base.SetMessage(message); return this; }
            public new Builder SetCancelable(bool cancelable) { base.SetCancelable(cancelable); return this; }
            public new Builder SetIcon(int iconId) { base.SetIcon(iconId); return this; }
            public new Builder SetPositiveButton(int resId, EventHandler<DialogClickEventArgs> handler) { base.SetPositiveButton(resId, handler); return this; }
            public new Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { base.SetPositiveButton(text, handler); return this; }
            public new Builder SetNegativeButton(int resId, EventHandler<DialogClickEventArgs> handler) { base.SetNegativeButton(resId, handler); return this; }
            public new Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { base.SetNegativeButton(text, handler); return this; }
            public new Builder SetNegativeButton(int resId, IDialogInterfaceOnClickListener listener) { base.SetNegativeButton(resId, listener); return this; }
            public new AlertDialog Create() => (AlertDialog)base.Create();
            public new AlertDialog Show() => (AlertDialog)base.Show();
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class AppCompatMultiAutoCompleteTextView : MultiAutoCompleteTextView
    {
        public AppCompatMultiAutoCompleteTextView(Context context) : base(context) { }
        public AppCompatMultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatMultiAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatMultiAutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(null) { }
    }

    /// <summary>A drop-down list under an anchor view; showing it only records that it shows.</summary>
    public class ListPopupWindow : Java.Lang.Object
    {
        AdapterView.IOnItemClickListener listener;
        public ListPopupWindow(Context context) { }
        public View AnchorView { get; set; }
        public bool Modal { get; set; }
        public bool IsShowing { get; private set; }
        public IListAdapter Adapter { get; private set; }
        public void SetAdapter(IListAdapter adapter) => Adapter = adapter;
        public void SetOnItemClickListener(AdapterView.IOnItemClickListener clickListener) => listener = clickListener;
        public void Show() => IsShowing = true;
        public void Dismiss() => IsShowing = false;
        /// <summary>
        /// This stub calls the listener even when the popup is not showing, with null parent and
        /// view and the position as id; AndroidX returns false unless showing and passes the list,
        /// the row view and the adapter's item id.
        /// </summary>
        public bool PerformItemClick(int position) { listener?.OnItemClick(null, null, position, position); return listener != null; }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        internal static readonly HashSet<string> Granted = new HashSet<string>();
        /// <summary>
        /// Granted starts empty, so every permission reads as denied until something adds to it;
        /// Android reports the app's actual grants.
        /// </summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id).ToArgb();
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        /// <summary>No user answers here: every permission asked for is denied.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
            Looper.MainLooper.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Denied).ToArray()));
    }
}

namespace AndroidX.Core.View
{
    public static class GravityCompat
    {
        public const int Start = 8388611;
        public const int End = 8388613;
    }

    public class PointerIconCompat : Java.Lang.Object
    {
        public const int TypeNull = 0;
        public const int TypeArrow = 1000;
        PointerIconCompat(int type) { Type = type; }
        public int Type { get; }
        /// <summary>
        /// The bitmap and hot spot are discarded; only the custom type, -1, is kept.
        /// </summary>
        public static PointerIconCompat Create(Android.Graphics.Bitmap bitmap, float hotSpotX, float hotSpotY) => new PointerIconCompat(-1);
        public static PointerIconCompat GetSystemIcon(Context context, int style) => new PointerIconCompat(style);
    }

    public static class ViewCompat
    {
        /// <summary>
        /// Empty here, so the pointer icon never changes; AndroidX sets it on the view.
        /// </summary>
        public static void SetPointerIcon(Android.Views.View view, PointerIconCompat pointerIcon) { }
    }

    public class GestureDetectorCompat : Java.Lang.Object
    {
        readonly Android.Views.GestureDetector.IOnGestureListener listener;
        public GestureDetectorCompat(Context context, Android.Views.GestureDetector.IOnGestureListener listener) { this.listener = listener; }
        /// <summary>
        /// Only Down and Up reach the listener, and each Up counts as a single tap even after a
        /// move; GestureDetector also reports scroll, fling, long press and show press.
        /// </summary>
        public bool OnTouchEvent(Android.Views.MotionEvent e) => e.ActionMasked == Android.Views.MotionEventActions.Down ? listener.OnDown(e)
            : e.ActionMasked == Android.Views.MotionEventActions.Up && listener.OnSingleTapUp(e);
    }
}

namespace AndroidX.Core.Widget
{
    /// <summary>The code imports this namespace; nothing of it is called.</summary>
    public static class TextViewCompat { }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public static class DrawableCompat
    {
        /// <summary>
        /// Empty in this stub, so no tint is applied; AndroidX tints the drawable.
        /// </summary>
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) { }
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public class DrawerClosedEventArgs : EventArgs { public DrawerClosedEventArgs(View drawerView) { DrawerView = drawerView; } public View DrawerView { get; } }
        public class DrawerOpenedEventArgs : EventArgs { public DrawerOpenedEventArgs(View drawerView) { DrawerView = drawerView; } public View DrawerView { get; } }

        bool open;
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;
        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;
        public bool IsDrawerOpen(int gravity) => open;
        /// <summary>
        /// Gravity is ignored, child 1 is taken as the drawer, and the event fires at once;
        /// DrawerLayout finds the drawer by gravity and reports it opened only after it has slid
        /// in.
        /// </summary>
        public void OpenDrawer(int gravity) { if (open) return; open = true; DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(GetChildAt(1))); }
        public void CloseDrawer(int gravity) { if (!open) return; open = false; DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(GetChildAt(1))); }
        public void CloseDrawers() => CloseDrawer(AndroidX.Core.View.GravityCompat.Start);
        public override bool OnTouchEvent(MotionEvent e) => open;
    }
}

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetBehavior : Java.Lang.Object
    {
        public const int StateExpanded = 3;
        public const int StateCollapsed = 4;
        public const int StateHidden = 5;
        public int State { get; set; } = StateCollapsed;
    }

    public class BottomSheetDialog : Dialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }
        public BottomSheetBehavior Behavior { get; } = new BottomSheetBehavior();
    }

    public class BottomSheetDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public BottomSheetDialogFragment() { }
        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new BottomSheetDialog(Activity);
    }
}
