// Stand-in for the Android platform: views, widgets, windows, input events and the layout
// inflater. The inflater reads the app's res/layout/*.xml (copied beside the program) and builds
// the views it names, so FindViewById finds the views a layout declares; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    /// <summary>
    /// Imitates Android's view classes. Input events are plain records built by Obtain. Views form
    /// a tree through ViewGroup.AddView, which sizes each added child from its parent straight
    /// away. LayoutInflater loads layout XML from the program folder, creates views by reflection
    /// and reads only id, size, text and visibility. Global-layout callbacks and animation endings
    /// are posted to the main looper rather than tied to drawing, since nothing is drawn.
    /// </summary>
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { NoTitle = 1 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, Secure = 8192 }
    [Flags] public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, Immersive = 2048, ImmersiveSticky = 4096 }
    [Flags] public enum StatusBarVisibility { Visible = 0, Hidden = 1 }
    [Flags] public enum SoftInput { AdjustUnspecified = 0, AdjustResize = 16, AdjustPan = 32, StateAlwaysHidden = 3 }
    public enum LayerType { None = 0, Software = 1, Hardware = 2 }
    [Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, Center = 17, Start = 8388611, End = 8388613 }
    public enum ImportantForAccessibility { Auto = 0, Yes = 1, No = 2, NoHideDescendants = 4 }
    [Flags] public enum InputSourceType { Unknown = 0, Keyboard = 257, Dpad = 513, Touchscreen = 4098, Mouse = 8194, Stylus = 16386, Touchpad = 1048584 }
    [Flags] public enum MetaKeyStates { None = 0, ShiftOn = 1, AltOn = 2, SymOn = 4, FunctionOn = 8, AltLeftOn = 16, AltRightOn = 32, ShiftLeftOn = 64, ShiftRightOn = 128, CtrlOn = 4096, CtrlLeftOn = 8192, CtrlRightOn = 16384, MetaOn = 65536, MetaLeftOn = 131072, MetaRightOn = 262144, CapsLockOn = 1048576, NumLockOn = 2097152, ScrollLockOn = 4194304 }
    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, PointerDown = 5, PointerUp = 6, HoverMove = 7, Scroll = 8, HoverEnter = 9, HoverExit = 10, ButtonPress = 11, ButtonRelease = 12, Mask = 255 }
    [Flags] public enum MotionEventButtonState { Primary = 1, Secondary = 2, Tertiary = 4, Back = 8, Forward = 16 }
    public enum MotionEventToolType { Unknown = 0, Finger = 1, Stylus = 2, Mouse = 3, Eraser = 4 }
    [Flags] public enum Edge { Top = 1, Bottom = 2, Left = 4, Right = 8 }
    [Flags] public enum MotionEventFlags { WindowIsObscured = 1, WindowIsPartiallyObscured = 2 }
    public enum Axis { X = 0, Y = 1, Vscroll = 9, Hscroll = 10 }

    public enum Keycode
    {
        Unknown = 0, Back = 4, Num0 = 7, Num1 = 8, Num2 = 9, Num3 = 10, Num4 = 11, Num5 = 12, Num6 = 13, Num7 = 14, Num8 = 15, Num9 = 16,
        Star = 17, Pound = 18, DpadUp = 19, DpadDown = 20, DpadLeft = 21, DpadRight = 22, DpadCenter = 23, VolumeUp = 24, VolumeDown = 25,
        A = 29, B = 30, C = 31, D = 32, E = 33, F = 34, G = 35, H = 36, I = 37, J = 38, K = 39, L = 40, M = 41, N = 42, O = 43, P = 44, Q = 45,
        R = 46, S = 47, T = 48, U = 49, V = 50, W = 51, X = 52, Y = 53, Z = 54, Comma = 55, Period = 56, AltLeft = 57, AltRight = 58,
        ShiftLeft = 59, ShiftRight = 60, Tab = 61, Space = 62, Enter = 66, Del = 67, Grave = 68, Minus = 69, Equals = 70, LeftBracket = 71,
        RightBracket = 72, Backslash = 73, Semicolon = 74, Apostrophe = 75, Slash = 76, At = 77, Plus = 81, Menu = 82, PageUp = 92, PageDown = 93,
        Escape = 111, ForwardDel = 112, CtrlLeft = 113, CtrlRight = 114, CapsLock = 115, ScrollLock = 116, MetaLeft = 117, MetaRight = 118,
        Sysrq = 120, Break = 121, MoveHome = 122, MoveEnd = 123, Insert = 124, F1 = 131, F2 = 132, F3 = 133, F4 = 134, F5 = 135, F6 = 136,
        F7 = 137, F8 = 138, F9 = 139, F10 = 140, F11 = 141, F12 = 142, NumLock = 143, Numpad0 = 144, Numpad1 = 145, Numpad2 = 146, Numpad3 = 147,
        Numpad4 = 148, Numpad5 = 149, Numpad6 = 150, Numpad7 = 151, Numpad8 = 152, Numpad9 = 153, NumpadDivide = 154, NumpadMultiply = 155,
        NumpadSubtract = 156, NumpadAdd = 157, NumpadDot = 158, NumpadComma = 159, NumpadEnter = 160, NumpadEquals = 161, VolumeMute = 164,
        ZenkakuHankaku = 211, Eisu = 212, Muhenkan = 213, Henkan = 214, KatakanaHiragana = 215, Yen = 216, Ro = 217, Kana = 218
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public int ScanCode { get; set; }
        public MetaKeyStates MetaState { get; set; }
        public InputSourceType Source { get; set; } = InputSourceType.Keyboard;
        public string Characters { get; set; }
        public int RepeatCount { get; set; }
        public int UnicodeChar => Characters?.Length == 1 ? Characters[0] : 0;
        /// <summary>
        /// The metaState argument is ignored and the value comes from Characters when it holds
        /// exactly one character, whereas Android maps KeyCode and the meta state through the key
        /// character map.
        /// </summary>
        public int GetUnicodeChar(MetaKeyStates metaState) => UnicodeChar;
        public bool IsFromSource(InputSourceType source) => (Source & source) == source;
        public bool IsAltPressed => MetaState.HasFlag(MetaKeyStates.AltOn);
        public bool IsCtrlPressed => MetaState.HasFlag(MetaKeyStates.CtrlOn);
        public bool IsShiftPressed => MetaState.HasFlag(MetaKeyStates.ShiftOn);
        public bool IsCapsLockOn => MetaState.HasFlag(MetaKeyStates.CapsLockOn);
        public bool IsNumLockOn => MetaState.HasFlag(MetaKeyStates.NumLockOn);
        public bool IsScrollLockOn => MetaState.HasFlag(MetaKeyStates.ScrollLockOn);
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        public sealed class PointerCoords : Java.Lang.Object
        {
            public float X { get; set; }
            public float Y { get; set; }
        }

        readonly List<PointerCoords> pointers = new List<PointerCoords>();
        readonly Dictionary<Axis, float> axes = new Dictionary<Axis, float>();
        MotionEvent() { }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            var e = new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action };
            e.pointers.Add(new PointerCoords { X = x, Y = y });
            return e;
        }

        public sealed class PointerProperties : Java.Lang.Object
        {
            public int Id { get; set; }
            public MotionEventToolType ToolType { get; set; }
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, int pointerCount, PointerProperties[] pointerProperties, PointerCoords[] pointerCoords, MetaKeyStates metaState, MotionEventButtonState buttonState, float xPrecision, float yPrecision, int deviceId, Edge edgeFlags, InputSourceType source, MotionEventFlags flags)
        {
            var e = new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, ButtonState = buttonState, Source = source };
            // pointerProperties, metaState, precision, deviceId, edge flags and flags are ignored,
            // so ToolType stays Finger whatever the properties say, unlike Android, which keeps a
            // tool type for each pointer.
            for (int i = 0; i < pointerCount; i++) e.pointers.Add(new PointerCoords { X = pointerCoords[i].X, Y = pointerCoords[i].Y });
            return e;
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            var e = new MotionEvent { DownTime = other.DownTime, EventTime = other.EventTime, Action = other.Action, ButtonState = other.ButtonState, Source = other.Source, ToolType = other.ToolType };
            foreach (var p in other.pointers) e.pointers.Add(new PointerCoords { X = p.X, Y = p.Y });
            foreach (var a in other.axes) e.axes[a.Key] = a.Value;
            return e;
        }

        public MotionEventActions Action { get; set; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }
        public MotionEventButtonState ButtonState { get; set; }
        public InputSourceType Source { get; set; } = InputSourceType.Touchscreen;
        public MotionEventToolType ToolType { get; set; } = MotionEventToolType.Finger;
        public int PointerCount => pointers.Count;
        /// <summary>
        /// Raw coordinates equal GetX and GetY here, whereas on Android raw values are screen
        /// coordinates and GetX and GetY are relative to the view.
        /// </summary>
        public float RawX => GetX();
        public float RawY => GetY();
        public float GetX() => pointers.Count > 0 ? pointers[0].X : 0;
        public float GetY() => pointers.Count > 0 ? pointers[0].Y : 0;
        public float GetX(int pointerIndex) => pointers[pointerIndex].X;
        public float GetY(int pointerIndex) => pointers[pointerIndex].Y;
        public float GetAxisValue(Axis axis) => axes.TryGetValue(axis, out var v) ? v : 0;
        public void SetAxisValue(Axis axis, float value) => axes[axis] = value;
        /// <summary>
        /// pointerIndex is ignored, so one ToolType serves every pointer.
        /// </summary>
        public MotionEventToolType GetToolType(int pointerIndex) => ToolType;
        public void GetPointerCoords(int pointerIndex, PointerCoords outPointerCoords) { outPointerCoords.X = pointers[pointerIndex].X; outPointerCoords.Y = pointers[pointerIndex].Y; }
        public bool IsFromSource(InputSourceType source) => (Source & source) == source;
        public void Recycle() { }
    }

    public class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
            public virtual void OnLongPress(MotionEvent e) { }
            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual void OnShowPress(MotionEvent e) { }
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
            public virtual bool OnSingleTapConfirmed(MotionEvent e) => false;
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        /// <summary>
        /// Both arguments are ignored and no base context is attached, unlike Android, which wraps
        /// the given context with the theme.
        /// </summary>
        public ContextThemeWrapper(Context context, int themeResId) { }
        public ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Window : Java.Lang.Object
    {
        internal readonly HashSet<WindowFeatures> Features = new HashSet<WindowFeatures>();
        /// <summary>The window fills the display.</summary>
        public Window()
        {
            var metrics = Resources.System.DisplayMetrics;
            DecorView = new Android.Widget.FrameLayout(Android.App.Application.Context) { Width = metrics.WidthPixels, Height = metrics.HeightPixels };
            DecorView.LayoutParameters = new ViewGroup.LayoutParams(metrics.WidthPixels, metrics.HeightPixels);
        }
        public ViewGroup DecorView { get; }
        public WindowManagerFlags Flags { get; private set; }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
        public void SetSoftInputMode(SoftInput mode) { }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;
        internal void DispatchGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }

    public class View : Java.Lang.Object
    {
        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        IOnClickListener clickListener;
        IOnTouchListener touchListener;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public View RootView { get { View v = this; while (v.Parent != null) v = v.Parent; return v; } }
        public Resources Resources => Context?.Resources ?? Resources.System;
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public bool Focusable { get; set; } = true;
        public bool IsFocused { get; private set; }
        public float Alpha { get; set; } = 1;
        public int Width { get; set; }
        public int Height { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right => Left + Width;
        public int Bottom => Top + Height;
        public string ContentDescription { get; set; }
        public ImportantForAccessibility ImportantForAccessibility { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public bool HorizontalScrollBarEnabled { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-1, -2);
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
        public IBinder WindowToken { get; } = new Android.OS.Binder();
        public IBinder ApplicationWindowToken => WindowToken;
        public Android.Views.Animations.Animation Animation { get; private set; }
        public LayerType LayerType { get; private set; }

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public virtual float GetX() => Left;
        public virtual float GetY() => Top;
        public virtual void SetOnClickListener(IOnClickListener l) => clickListener = l;
        public virtual void SetOnTouchListener(IOnTouchListener l) => touchListener = l;
        public virtual void SetBackgroundColor(Color color) { }
        public virtual void SetBackgroundResource(int resid) { }
        public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;
        /// <summary>
        /// Only this view's flag changes, so a view focused earlier keeps IsFocused, whereas
        /// Android moves focus so that one view in the window holds it.
        /// </summary>
        public bool RequestFocus() { IsFocused = Focusable; return IsFocused; }
        public void ClearFocus() => IsFocused = false;
        /// <summary>
        /// Always reports success without acting.
        /// </summary>
        public bool PerformAccessibilityAction(Android.Views.Accessibility.Action action, Bundle arguments) => true;
        /// <summary>
        /// Returns true even when no listener ran, while Android's performClick returns true only
        /// when a click listener was called.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        public virtual bool OnGenericMotionEvent(MotionEvent e) => false;
        /// <summary>
        /// Enabled is not checked before the touch listener runs, unlike Android, and a ViewGroup
        /// does not pass the event on to its children.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && touchListener.OnTouch(this, e)) return true;
            var args = new TouchEventArgs(false, e);
            Touch?.Invoke(this, args);
            return args.Handled || OnTouchEvent(e);
        }
        public void Invalidate() { }
        public void RequestLayout() { }
        public void ForceLayout() { }
        public void RefreshDrawableState() { }
        public void Post(Action action) => Looper.MainLooper.Post(action);
        public void PostDelayed(Action action, long delayMillis) => Looper.MainLooper.Post(action, delayMillis);
        public void StartAnimation(Android.Views.Animations.Animation animation) => Animation = animation;
        public void ClearAnimation() => Animation = null;
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        /// <summary>
        /// Gives this view's own Left and Top, not summed over its parents, whereas Android gives
        /// the position on the screen.
        /// </summary>
        public void GetLocationOnScreen(int[] location) { location[0] = Left; location[1] = Top; }
        /// <summary>
        /// Covers the whole root view, whereas Android leaves out the parts covered by system bars
        /// or the keyboard.
        /// </summary>
        public void GetWindowVisibleDisplayFrame(Rect outRect) { outRect.Left = 0; outRect.Top = 0; outRect.Right = RootView.Width; outRect.Bottom = RootView.Height; }
        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        /// <summary>
        /// The layout pass: a view whose layout width or height is match_parent takes its parent's,
        /// then its children are laid out; a change of size is reported to OnLayout and, on the
        /// main looper, to the view's global-layout listeners.
        /// </summary>
        internal virtual void LayOut(int parentWidth, int parentHeight)
        {
            int width = LayoutParameters.Width == ViewGroup.LayoutParams.MatchParent ? parentWidth : LayoutParameters.Width > 0 ? LayoutParameters.Width : Width;
            int height = LayoutParameters.Height == ViewGroup.LayoutParams.MatchParent ? parentHeight : LayoutParameters.Height > 0 ? LayoutParameters.Height : Height;
            bool changed = width != Width || height != Height;
            Width = width;
            Height = height;
            OnLayout(changed, Left, Top, Left + width, Top + height);
            if (changed) Looper.MainLooper.Post(ViewTreeObserver.DispatchGlobalLayout);
        }
        /// <summary>
        /// Returns only extraSpace zero slots, without the view's own states, unlike Android.
        /// </summary>
        protected virtual int[] OnCreateDrawableState(int extraSpace) => new int[extraSpace];
        /// <summary>
        /// Appends additionalState after all of baseState, giving a longer array, whereas Android
        /// copies it into the free zero slots at the end of baseState and returns baseState.
        /// </summary>
        protected static int[] MergeDrawableStates(int[] baseState, int[] additionalState) => baseState.Concat(additionalState).ToArray();
        protected virtual void DispatchSetSelected(bool selected) => Selected = selected;
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        internal void Attached(bool attached) { if (attached) OnAttachedToWindow(); else OnDetachedFromWindow(); }

        /// <summary>
        /// With the default Id of -1, FindViewById(-1) returns a view that has no id set, whereas
        /// Android returns null for NO_ID.
        /// </summary>
        public virtual View FindViewById(int id) => id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        Android.Animation.Animator.IAnimatorListener listener;
        bool started;
        /// <summary>As on Android, the animation starts by itself (on the main looper) unless started before.</summary>
        internal ViewPropertyAnimator(View view) { this.view = view; Looper.MainLooper.Post(Start); }
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        /// <summary>
        /// Translation, duration and interpolator are ignored; only Alpha takes effect, and at
        /// once.
        /// </summary>
        public ViewPropertyAnimator TranslationY(float value) => this;
        public ViewPropertyAnimator TranslationX(float value) => this;
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator value) => this;
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener value) { listener = value; return this; }
        /// <summary>Nothing is drawn, so an animation ends at once, on the main looper.</summary>
        public void Start() { if (started) return; started = true; var l = listener; Looper.MainLooper.Post(() => { l?.OnAnimationStart(null); l?.OnAnimationEnd(null); }); }
        /// <summary>
        /// The runnable is posted when this is called, not when the animation ends.
        /// </summary>
        public ViewPropertyAnimator WithEndAction(Java.Lang.IRunnable runnable) { Looper.MainLooper.Post(runnable.Run); return this; }
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
        }

        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public int IndexOfChild(View child) => children.IndexOf(child);
        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index)
        {
            // A child that already has a parent is moved here, whereas Android throws
            // IllegalStateException.
            child.Parent?.RemoveView(child);
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.Parent = this;
            child.Attached(true);
            child.LayOut(Width, Height);
        }
        public virtual void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
        public virtual void RemoveView(View view) { if (children.Remove(view)) { view.Parent = null; view.Attached(false); } }
        public virtual void RemoveAllViews() { foreach (var c in children.ToList()) RemoveView(c); }
        protected virtual bool OnRequestFocusInDescendants(int direction, Rect previouslyFocusedRect) => false;

        internal override void LayOut(int parentWidth, int parentHeight)
        {
            base.LayOut(parentWidth, parentHeight);
            foreach (var c in children.ToList()) c.LayOut(Width, Height);
        }
        public override View FindViewById(int id)
        {
            if (id == Id) return this;
            foreach (var c in children)
            {
                var v = c.FindViewById(id);
                if (v != null) return v;
            }
            return null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);
        public Context Context => context;

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = Resources.System.GetResourceEntryName(resource);
            var file = System.IO.Path.Combine(AppContext.BaseDirectory, "res", "layout", name.ToLowerInvariant() + ".xml");
            var element = XElement.Load(file);
            var view = Build(element);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        View Build(XElement element)
        {
            if (element.Name.LocalName == "include")
            {
                var layout = (string)element.Attribute("layout");
                // The include tag's own layout_width, layout_height and visibility are not applied
                // to the included view, unlike Android.
                var included = Inflate(Resources.System.GetIdentifier(layout.Substring(layout.IndexOf('/') + 1), "layout", null), null, false);
                ApplyId(included, element);
                return included;
            }
            var type = FindViewType(element.Name.LocalName);
            var attrs = new XmlAttributeSet(element);
            var view = (View)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { context, attrs }, null);
            ApplyId(view, element);
            // Dimension turns any value other than match_parent or fill_parent, such as a size in
            // dp, into wrap_content.
            view.LayoutParameters = new ViewGroup.LayoutParams(Dimension((string)element.Attribute(android + "layout_width")), Dimension((string)element.Attribute(android + "layout_height")));
            if ((string)element.Attribute(android + "text") is string text && view is Android.Widget.TextView tv)
                tv.Text = text.StartsWith("@string/") ? Resources.System.GetString(Resources.System.GetIdentifier(text.Substring(8), "string", null)) : text;
            if ((string)element.Attribute(android + "visibility") is string vis)
                view.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Build(child));
            return view;
        }

        static int Dimension(string value) => value == "match_parent" || value == "fill_parent" ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent;

        static void ApplyId(View view, XElement element)
        {
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = Resources.System.GetIdentifier(id.Substring(id.IndexOf('/') + 1), "id", null);
        }

        static readonly string[] prefixes = { "Android.Widget.", "Android.Views.", "Android.Webkit." };

        /// <summary>
        /// A plain name is an Android widget; a dotted name is a class of the app or of AndroidX,
        /// matched by its full name without regard to case.
        /// </summary>
        static Type FindViewType(string name)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var candidate in name.Contains('.') ? new[] { name } : prefixes.Select(p => p + name))
                foreach (var a in assemblies)
                {
                    var t = a.GetType(candidate, false, true);
                    if (t != null && typeof(View).IsAssignableFrom(t)) return t;
                }
            // Android throws InflateException here, not InvalidOperationException.
            throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
        }
    }

    sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        internal XmlAttributeSet(XElement element) { Element = element; }
        internal XElement Element { get; }
        public int AttributeCount => Element.Attributes().Count();
        public string GetAttributeValue(string namespaceUri, string name) => (string)Element.Attribute(XName.Get(name, namespaceUri ?? ""));
    }
}

namespace Android.Views.Accessibility
{
    public enum Action { AccessibilityFocus = 64, ClearAccessibilityFocus = 128, Click = 16 }
}

namespace Android.Views.InputMethods
{
    using Android.OS;

    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
    [Flags] public enum ShowSoftInputFlags { None = 0, Implicit = 1, Forced = 2 }

    public class InputMethodSubtype : Java.Lang.Object
    {
        public string Locale => Java.Util.Locale.Default.ToString();
        public string LanguageTag => Java.Util.Locale.Default.ToLanguageTag();
        /// <summary>
        /// The mode is fixed and the locale is the default locale rather than the keyboard's own.
        /// </summary>
        public string Mode => "keyboard";
    }

    /// <summary>The soft keyboard: shown or hidden, and no more.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftInputShown { get; private set; }
        public InputMethodSubtype CurrentInputMethodSubtype { get; } = new InputMethodSubtype();
        /// <summary>
        /// Both methods always return true and ignore the token, view and flags.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { IsSoftInputShown = false; return true; }
        public bool ShowSoftInput(Android.Views.View view, ShowFlags flags) { IsSoftInputShown = true; return true; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => IsSoftInputShown = !IsSoftInputShown;
        public void ToggleSoftInputFromWindow(IBinder windowToken, ShowSoftInputFlags showFlags, HideSoftInputFlags hideFlags) => IsSoftInputShown = !IsSoftInputShown;
    }
}

namespace Android.Views.Animations
{
    using Android.Content;

    public enum Dimension { Absolute = 0, RelativeToSelf = 1, RelativeToParent = 2 }

    public interface IInterpolator : Android.Animation.ITimeInterpolator { }

    public class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public AccelerateDecelerateInterpolator() { }
        public float GetInterpolation(float input) => (float)(System.Math.Cos((input + 1) * System.Math.PI) / 2 + 0.5);
    }

    public class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        public long Duration { get; set; }
        public int RepeatCount { get; set; }
        public IInterpolator Interpolator { get; set; }
    }

    public class RotateAnimation : Animation
    {
        /// <summary>
        /// All arguments are ignored.
        /// </summary>
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }
}

namespace Android.Animation
{
    public interface ITimeInterpolator : Android.Runtime.IJavaObject
    {
        float GetInterpolation(float input);
    }

    public abstract class Animator : Java.Lang.Object
    {
        public interface IAnimatorListener : Android.Runtime.IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }
}
