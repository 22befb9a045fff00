// Stand-in for the Android platform: contexts, the application, activities, fragments and their
// managers, and the main looper. The host (an example or a test) creates the application and the
// activity and calls the lifecycle methods Android would call; fragment transactions run on the
// main looper as on Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio";
        public const string ClipboardService = "clipboard";
        public const string InputMethodService = "input_method";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => Android.App.Application.Context ?? this;
        public virtual Resources Resources => Resources.System;
        public virtual Android.Content.Res.AssetManager Assets => Android.Content.Res.AssetManager.Instance;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual string PackageName => PackageManager.Instance.PackageName;
        public virtual ApplicationInfo ApplicationInfo => PackageManager.Instance.GetApplicationInfo(PackageName, 0);
        public virtual ContentResolver ContentResolver => ContentResolver.Instance;

        /// <summary>The app's private files folder: WSC_ANDROID_DATA, or a folder under the temp dir.</summary>
        public virtual Java.IO.File FilesDir
        {
            get
            {
                var dir = Path.Combine(Environment.GetEnvironmentVariable("WSC_ANDROID_DATA") ?? Path.Combine(Path.GetTempPath(), "wsc-android"), "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        /// <summary>
        /// The mode argument is ignored here; Android rejects the old world-readable and
        /// world-writable modes with a SecurityException.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(Path.Combine(FilesDir.Path, "..", "shared_prefs", name + ".json"));

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        AudioService => new Android.Media.AudioManager(),
                        ClipboardService => new Android.Content.ClipboardManager(),
                        InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        _ => null
                    };
                    services[name] = service;
                }
                return service;
            }
        }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs) => new Android.Content.Res.TypedArray(set, attrs);

        /// <summary>Activities started by the app; with no other app on this host, they are only recorded.</summary>
        public static readonly List<Intent> StartedActivities = new List<Intent>();
        public virtual void StartActivity(Intent intent) => StartedActivities.Add(intent);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum FileCreationMode { Private = 0, Append = 32768 }

    public interface ISharedPreferences : IJavaObject
    {
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        void Apply();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    /// <summary>Shared preferences kept in a JSON file, as Android keeps them in an XML file.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly Dictionary<string, SharedPreferences> opened = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, System.Text.Json.JsonElement> values;

        SharedPreferences(string file)
        {
            this.file = Path.GetFullPath(file);
            values = File.Exists(this.file)
                ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, System.Text.Json.JsonElement>>(File.ReadAllText(this.file))
                : new Dictionary<string, System.Text.Json.JsonElement>();
        }

        internal static SharedPreferences Get(string file)
        {
            lock (opened)
            {
                var key = Path.GetFullPath(file);
                if (!opened.TryGetValue(key, out var prefs)) opened[key] = prefs = new SharedPreferences(key);
                return prefs;
            }
        }

        /// <summary>
        /// A value stored under another type is converted through JSON where it can (an int read by
        /// GetFloat) and otherwise throws JsonException, where Android throws ClassCastException.
        /// </summary>
        T Read<T>(string key, T defValue) { lock (values) return values.TryGetValue(key, out var v) ? System.Text.Json.JsonSerializer.Deserialize<T>(v) : defValue; }
        ISharedPreferencesEditor Write<T>(string key, T value) { lock (values) values[key] = System.Text.Json.JsonSerializer.SerializeToElement(value); return this; }

        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        /// <summary>
        /// The editor is the preferences object itself, so each Put or Remove is seen by readers at
        /// once, before Commit; Android's editor holds its changes until commit or apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Read<List<string>>(key, null) ?? defValues;
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Write(key, value);
        public ISharedPreferencesEditor PutFloat(string key, float value) => Write(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Write(key, value);
        public ISharedPreferencesEditor PutLong(string key, long value) => Write(key, value);
        /// <summary>
        /// A null value is stored as JSON null, so Contains stays true and GetString returns null
        /// rather than the default; on Android, putting null removes the key.
        /// </summary>
        public ISharedPreferencesEditor PutString(string key, string value) => Write(key, value);
        public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Write(key, values?.ToList());
        public ISharedPreferencesEditor Remove(string key) { lock (values) values.Remove(key); return this; }
        /// <summary>
        /// Writes the file before returning; Android's apply writes to disk in the background.
        /// </summary>
        public void Apply() => Commit();
        public bool Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            lock (values) File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(values));
            return true;
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionCreateDocument = "android.intent.action.CREATE_DOCUMENT";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        public List<string> Categories { get; } = new List<string>();
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { Extras[name] = value; return this; }
        /// <summary>
        /// Returns the target itself; Android wraps it in a new chooser intent.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => target;
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        public string Action { get; }
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        /// <summary>A content URI here is a file path (file:// or plain).</summary>
        public Stream OpenOutputStream(Android.Net.Uri uri, string mode) => OpenOutputStream(uri);
        /// <summary>
        /// The mode argument is dropped and File.Create truncates, so an append mode such as "wa"
        /// truncates here, while Android passes the mode on to the content provider.
        /// </summary>
        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(uri.ToString().StartsWith("file://") ? uri.ToString().Substring(7) : uri.ToString());
    }

    public class ClipData : Java.Lang.Object
    {
        public sealed class Item : Java.Lang.Object
        {
            internal Item(string text) { Text = text; }
            public string Text { get; }
            public Java.Lang.ICharSequence TextFormatted => Text == null ? null : new Java.Lang.String(Text);
            public string CoerceToText(Context context) => Text ?? "";
        }

        readonly Item item;
        ClipData(string label, string text) { Description = label; item = new Item(text); }
        public string Description { get; }
        public int ItemCount => 1;
        /// <summary>
        /// The index is ignored, so any index gives the single item; Android throws
        /// IndexOutOfBoundsException for an index outside the item count.
        /// </summary>
        public Item GetItemAt(int index) => item;
        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
    }

    public class ClipboardManager : Java.Lang.Object
    {
        ClipData primaryClip;
        public event EventHandler PrimaryClipChanged;
        public bool HasPrimaryClip => primaryClip != null;
        public ClipData PrimaryClip
        {
            get => primaryClip;
            set { primaryClip = value; PrimaryClipChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public interface IDialogInterface : IJavaObject
    {
        void Dismiss();
        void Cancel();
    }

    public interface IDialogInterfaceOnClickListener : IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    using Android.Content;

    public enum Permission { Denied = -1, Granted = 0 }

    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64,
        Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048,
        Density = 4096, LayoutDirection = 8192, FontScale = 1073741824
    }

    [Flags]
    public enum PackageInfoFlags { MetaData = 128 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
        public int VersionCode { get; set; }
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string NativeLibraryDir { get; set; }
        public Android.OS.Bundle MetaData { get; set; } = new Android.OS.Bundle();
    }

    /// <summary>
    /// The installed package is read from AndroidManifest.xml beside the app (package and
    /// versionName); the host has no microphone and no permission is granted until asked.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureMicrophone = "android.hardware.microphone";
        internal static readonly PackageManager Instance = new PackageManager();
        readonly System.Xml.Linq.XElement manifest;
        static readonly System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";

        PackageManager()
        {
            var file = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            manifest = File.Exists(file) ? System.Xml.Linq.XElement.Load(file) : new System.Xml.Linq.XElement("manifest");
        }

        internal string PackageName => (string)manifest.Attribute("package") ?? "app";
        public HashSet<string> SystemFeatures { get; } = new HashSet<string>();
        public bool HasSystemFeature(string name) => SystemFeatures.Contains(name);

        public PackageInfo GetPackageInfo(string packageName, int flags) =>
            new PackageInfo { PackageName = packageName, VersionName = (string)manifest.Attribute(android + "versionName"), VersionCode = (int?)manifest.Attribute(android + "versionCode") ?? 0 };
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => GetPackageInfo(packageName, (int)flags);

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) => GetApplicationInfo(packageName, (int)flags);
        public ApplicationInfo GetApplicationInfo(string packageName, int flags)
        {
            var info = new ApplicationInfo { PackageName = packageName, NativeLibraryDir = AppContext.BaseDirectory };
            var app = manifest.Element("application");
            if (app != null)
                foreach (var m in app.Elements("meta-data"))
                    info.MetaData.PutString((string)m.Attribute(android + "name"), (string)m.Attribute(android + "value"));
            return info;
        }
    }
}

namespace Android.App
{
    using Android.Content;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public Android.Views.SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        static Application current;

        /// <summary>The running application's context, as Android's Application.Context.</summary>
        public static Context Context => current;

        public Application() { current = this; }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current = this; }

        public override Context ApplicationContext => this;
        public virtual void OnCreate() { }
    }

    public class Activity : Android.Views.ContextThemeWrapper
    {
        readonly Window window = new Window();
        public Activity() { }
        public Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; } = new Intent(Intent.ActionView);
        public Window Window => window;
        public bool IsFinishing { get; private set; }
        public bool IsInMultiWindowMode => false;
        public Android.Views.LayoutInflater LayoutInflater => new Android.Views.LayoutInflater(this);
        public override Resources Resources => Resources.System;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e) => false;
        public virtual bool OnKeyUp(Android.Views.Keycode keyCode, Android.Views.KeyEvent e) => false;
        public virtual bool OnKeyMultiple(Android.Views.Keycode keyCode, int repeatCount, Android.Views.KeyEvent e) => false;
        public virtual bool OnGenericMotionEvent(Android.Views.MotionEvent e) => false;
        /// <summary>
        /// Views in the window are never offered the event, and every action other than Down,
        /// multiple included, goes to OnKeyUp; Android dispatches to the view hierarchy first and
        /// sends multiple actions to OnKeyMultiple.
        /// </summary>
        public virtual bool DispatchKeyEvent(Android.Views.KeyEvent e) =>
            e.Action == Android.Views.KeyEventActions.Down ? OnKeyDown(e.KeyCode, e) : OnKeyUp(e.KeyCode, e);

        /// <summary>
        /// Always accepted; Android throws when a feature is requested after SetContentView has
        /// added content.
        /// </summary>
        public bool RequestWindowFeature(Android.Views.WindowFeatures featureId) { window.Features.Add(featureId); return true; }

        public virtual void SetContentView(int layoutResID) => SetContentView(new Android.Views.LayoutInflater(this).Inflate(layoutResID, null, false));
        public virtual void SetContentView(Android.Views.View view) { window.DecorView.RemoveAllViews(); window.DecorView.AddView(view); }
        public Android.Views.View FindViewById(int id) => window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : Android.Views.View => window.DecorView.FindViewById<T>(id);

        /// <summary>
        /// Always posts, even on the main thread; Android runs the action at once when called from
        /// the UI thread.
        /// </summary>
        public void RunOnUiThread(Action action) => Looper.MainLooper.Post(action);
        /// <summary>
        /// The request code is dropped and no result comes back by itself; the host has to call
        /// PerformActivityResult.
        /// </summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent);
        /// <summary>
        /// Only sets IsFinishing; Android then goes on to pause, stop and destroy the activity.
        /// </summary>
        public virtual void Finish() => IsFinishing = true;

        // Lifecycle entry points the host calls, as Android's activity thread does.
        public void PerformCreate(Bundle savedInstanceState) { OnCreate(savedInstanceState); OnStart(); }
        public void PerformResume() { OnResume(); OnWindowFocusChanged(true); }
        public void PerformPause() => OnPause();
        public void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        public void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }
        public Dialog(Context context, int themeResId) { Context = context; }
        public Context Context { get; }
        public Window Window { get; } = new Window();
        public bool IsShowing { get; private set; }
        public virtual void Show() => IsShowing = true;
        public virtual void Dismiss() => IsShowing = false;
        public virtual void Cancel() => Dismiss();
        public void SetContentView(Android.Views.View view) { Window.DecorView.RemoveAllViews(); Window.DecorView.AddView(view); }
        /// <summary>
        /// Ignored here; Android uses it to decide whether the back key and outside touches cancel
        /// the dialog.
        /// </summary>
        public void SetCancelable(bool flag) { }
        public void SetCanceledOnTouchOutside(bool flag) { }
    }

    public class AlertDialog : Dialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        internal EventHandler<DialogClickEventArgs> Positive, Negative;
        /// <summary>The dialogs shown; a host or test reads and answers them.</summary>
        public static readonly List<AlertDialog> Shown = new List<AlertDialog>();
        public override void Show() { base.Show(); Shown.Add(this); }
        /// <summary>
        /// Dismisses before calling the handler, so IsShowing is already false inside it; Android
        /// runs the click listener first and dismisses afterwards.
        /// </summary>
        public void Click(bool positive) { Dismiss(); (positive ? Positive : Negative)?.Invoke(this, new DialogClickEventArgs(positive ? -1 : -2)); }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            protected Builder(AlertDialog dialog) { this.dialog = dialog; }
            public Builder SetTitle(int resId) { dialog.Title = dialog.Context.GetString(resId); return this; }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(int resId) { dialog.Message = dialog.Context.GetString(resId); return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) => this;
            public Builder SetIcon(int iconId) => this;
            public Builder SetPositiveButton(int resId, EventHandler<DialogClickEventArgs> handler) { dialog.Positive = handler; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Positive = handler; return this; }
            public Builder SetNegativeButton(int resId, EventHandler<DialogClickEventArgs> handler) { dialog.Negative = handler; return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Negative = handler; return this; }
            public Builder SetNegativeButton(int resId, IDialogInterfaceOnClickListener listener) { dialog.Negative = listener == null ? null : (s, e) => listener.OnClick(dialog, e.Which); return this; }
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => SetNegativeButton(0, listener);
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }
}
