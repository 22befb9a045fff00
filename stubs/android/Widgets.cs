// Stand-in for the Android platform: the widgets (android.widget, AndroidX, Material) the Android
// front-end uses, holding their state (text, checked, adapter, listeners); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// The defStyleRes argument is dropped here, while Android applies it as a fallback style.
        /// </summary>
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Android's LinearLayout starts horizontal; this stub starts vertical.
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Vertical;
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        public int ScrollX { get; private set; }
        /// <summary>
        /// The y argument is ignored and x is stored as given, without Android's clamping to the
        /// content width; the smooth variant below jumps at once instead of animating.
        /// </summary>
        public void ScrollTo(int x, int y) => ScrollX = x;
        public void SmoothScrollTo(int x, int y) => ScrollX = x;
    }

    public class TextView : View
    {
        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }

        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();
        readonly Drawable[] compoundDrawables = new Drawable[4];
        string text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<EditorActionEventArgs> EditorAction;
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public virtual string Text
        {
            get => text;
            set
            {
                var before = text;
                text = value ?? "";
                // Watchers get OnTextChanged and AfterTextChanged on each set, even when the text
                // is unchanged, but never BeforeTextChanged, which Android calls first.
                foreach (var w in watchers.ToList()) w.OnTextChanged(new Java.Lang.String(text), 0, before.Length, text.Length);
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
                var editable = new PlainText(text);
                foreach (var w in watchers.ToList()) w.AfterTextChanged(editable);
            }
        }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(Text); set => Text = value?.ToString(); }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Color CurrentTextColor { get; private set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public void SetText(int resid) => Text = Resources.GetString(resid);
        public void SetText(string text) => Text = text;
        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public void SetTextColor(int color) => CurrentTextColor = new Color(color);
        /// <summary>
        /// The text size is ignored here; Android changes it.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) { }
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);
        public Drawable[] GetCompoundDrawables() => compoundDrawables;
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        { compoundDrawables[0] = left; compoundDrawables[1] = top; compoundDrawables[2] = right; compoundDrawables[3] = bottom; }
        /// <summary>
        /// Resource ids are ignored here, and GetCompoundDrawables keeps its old values; Android
        /// loads and sets these drawables.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public bool OnEditorAction(Android.Views.InputMethods.ImeAction actionCode)
        {
            var args = new EditorActionEventArgs(false, actionCode, null);
            EditorAction?.Invoke(this, args);
            return args.Handled;
        }
        /// <summary>
        /// This stub never handles a key, unlike Android's TextView, which acts on some keys
        /// itself.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) => false;
    }

    public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// The cursor position is ignored here; Android moves the selection.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class MultiAutoCompleteTextView : AutoCompleteTextView
    {
        public MultiAutoCompleteTextView(Context context) : base(context) { }
        public MultiAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MultiAutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public interface ICheckable : IJavaObject
    {
        bool Checked { get; set; }
        void Toggle();
    }

    public class CompoundButton : Button, ICheckable
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        bool isChecked;
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); return base.PerformClick(); }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public int ImageResource { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public void SetImageResource(int resId) => ImageResource = resId;
        public void SetImageBitmap(Bitmap bm) => ImageBitmap = bm;
        /// <summary>
        /// The drawable is dropped here, and ImageResource and ImageBitmap keep their old values;
        /// Android shows the drawable.
        /// </summary>
        public void SetImageDrawable(Drawable drawable) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public event EventHandler DataSetChanged;
        public abstract int Count { get; }
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;
        public virtual void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class ArrayAdapter : BaseAdapter
    {
        protected readonly List<object> items = new List<object>();
        public ArrayAdapter(Context context, int resource) { Context = context; }
        public ArrayAdapter(Context context, int resource, System.Collections.IList objects) : this(context, resource) { foreach (var o in objects) items.Add(o); }
        public Context Context { get; }
        public override int Count => items.Count;
        public void Add(Java.Lang.Object item) { items.Add(item); NotifyDataSetChanged(); }
        public void Clear() { items.Clear(); NotifyDataSetChanged(); }
        public Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object;
        /// <summary>
        /// The drop-down layout is ignored here.
        /// </summary>
        public void SetDropDownViewResource(int resource) { }
        /// <summary>
        /// The layout resource and convertView are ignored, and a new TextView is built on each
        /// call; Android inflates the given layout and can reuse convertView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(Context) { Text = items[position]?.ToString() };
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId) { foreach (var o in objects) items.Add(o); }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId) { foreach (var o in objects) items.Add(o); }
        public void Add(T item) { items.Add(item); NotifyDataSetChanged(); }
        public new T GetItem(int position) => (T)items[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        public interface IOnItemClickListener : IJavaObject { void OnItemClick(AdapterView parent, View view, int position, long id); }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IOnItemClickListener OnItemClickListener { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; private set; } = -1;
        public bool PerformItemClick(View view, int position, long id)
        {
            OnItemClickListener?.OnItemClick(this, view, position, id);
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            // This always returns true, while Android returns true only when an
            // OnItemClickListener was called. In this stub, ItemClick handlers also run.
            return true;
        }
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // ItemSelected fires at once and on each call, even for the same position, with a null
            // view and the position as id; Android reports the selection later and only when it
            // changes.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get; set; }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ISpinnerAdapter Adapter { get; set; }
    }

    /// <summary>Toasts shown are kept for a host or test to read.</summary>
    public class Toast : Java.Lang.Object
    {
        public static readonly List<string> Shown = new List<string>();
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));
        /// <summary>
        /// Nothing is displayed. The text is recorded under a lock, so a host can read what was
        /// shown.
        /// </summary>
        public void Show() { lock (Shown) Shown.Add(text); }
    }
}

namespace Android.Webkit
{
    using Android.Widget;

    public interface IValueCallback : IJavaObject { void OnReceiveValue(Java.Lang.Object value); }
    public interface IWebResourceRequest : IJavaObject { Android.Net.Uri Url { get; } }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
    }

    /// <summary>
    /// No page is rendered: a loaded URL is reported to the client as started, fetched and kept
    /// (stubs/web's WebPage, with what is typed into its fields), then reported as finished. Scripts
    /// are answered from that page, their value given as JSON as Android does ("null" for undefined
    /// or a script error).
    /// </summary>
    public class WebView : FrameLayout
    {
        WebViewClient client = new WebViewClient();
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        /// <summary>The page shown; a host types into its fields (Page.Type) as a user does.</summary>
        public WebStandIn.WebPage Page { get; private set; } = WebStandIn.WebPage.Blank;
        public void SetWebViewClient(WebViewClient client) => this.client = client;
        public void LoadUrl(string url) => Android.OS.Looper.MainLooper.Post(() => Open(url));
        /// <summary>
        /// The page sends the browser to <paramref name="url"/> (a link or a script): the client may
        /// take the navigation over or stop it; otherwise the page is opened.
        /// </summary>
        public void NavigateFromPage(string url)
        {
            var request = new WebResourceRequest(Android.Net.Uri.Parse(url));
            stopped = false;
            if (client.ShouldOverrideUrlLoading(this, request) || stopped) return;
            Open(url);
        }

        void Open(string url)
        {
            if (destroyed) return;
            Url = url;
            client.OnPageStarted(this, url, null);
            System.Threading.Tasks.Task.Run(() => WebStandIn.WebPage.Load(url)).ContinueWith(t => Android.OS.Looper.MainLooper.Post(() =>
            {
                if (destroyed || Url != url) return;
                Page = t.Result;
                if (Page.Error != null) Android.Util.Log.Warn("WebView", url + ": " + Page.Error);
                client.OnPageFinished(this, url);
            }));
        }

        sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public WebResourceRequest(Android.Net.Uri url) { Url = url; }
            public Android.Net.Uri Url { get; }
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback) => Android.OS.Looper.MainLooper.Post(() =>
        {
            if (destroyed) return;
            string json;
            try { json = System.Text.Json.JsonSerializer.Serialize(Page.Evaluate(script), JsonOptions); }
            catch (Exception e) when (e is NotSupportedException || e is InvalidOperationException)
            {
                Android.Util.Log.Warn("WebView", e.Message);
                json = "null";
            }
            resultCallback?.OnReceiveValue(new Java.Lang.String(json));
        });
        static readonly System.Text.Json.JsonSerializerOptions JsonOptions = new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        /// <summary>
        /// The object is not exposed to scripts here, unlike Android.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) { }
        bool stopped;
        /// <summary>
        /// This only stops a NavigateFromPage call whose client calls it from
        /// ShouldOverrideUrlLoading, because that method resets the flag before asking the client.
        /// A page already opening is still fetched and reported finished, unlike Android.
        /// </summary>
        public void StopLoading() => stopped = true;
        public void ClearCache(bool includeDiskFiles) { }
        public void ClearHistory() { }
        public void OnPause() { }
        public void OnResume() { }
        bool destroyed;
        /// <summary>A destroyed view reports nothing more to its client.</summary>
        public void Destroy() => destroyed = true;
    }

    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
        public static CookieManager Instance { get; } = new CookieManager();
        public string GetCookie(string url) => cookies.TryGetValue(url, out var c) ? c : null;
        /// <summary>
        /// Cookies are keyed by the exact URL string, and every value is appended. Android matches
        /// cookies by domain and path and replaces a cookie of the same name.
        /// </summary>
        public void SetCookie(string url, string value) => cookies[url] = cookies.TryGetValue(url, out var c) ? c + "; " + value : value;
        /// <summary>
        /// The callback gets null, where Android passes a Boolean telling whether any cookie was
        /// removed.
        /// </summary>
        public void RemoveAllCookies(IValueCallback callback) { cookies.Clear(); callback?.OnReceiveValue(null); }
        public void Flush() { }
    }
}
