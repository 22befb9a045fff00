// Stand-in for the macOS host (Xamarin.Mac AppKit): views, controls, menus and the application
// object as plain managed objects that keep their state. Nothing is drawn; a view controller's nib
// is read from the Interface Builder file (.xib) the app ships (LoadView).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public enum NSApplicationTerminateReply : ulong { Cancel = 0, Now = 1, Later = 2 }
    public enum NSWindowOrderingMode : long { Below = -1, Out = 0, Above = 1 }
    public enum NSCellStateValue : long { Mixed = -1, Off = 0, On = 1 }
    public enum NSBezelStyle : ulong { Rounded = 1, RoundRect = 12 }
    public enum NSButtonType : ulong { MomentaryLightButton = 0, Switch = 3 }
    public enum NSTextAlignment : ulong { Left = 0, Right = 1, Center = 2, Justified = 3, Natural = 4 }
    public enum NSLineBreakMode : ulong { ByWordWrapping = 0, CharWrapping = 1, Clipping = 2, TruncatingTail = 4 }
    public enum NSLayoutAttribute : long { NoAttribute = 0, Left = 1, Right = 2, Top = 3, Bottom = 4, Leading = 5, Trailing = 6, Width = 7, Height = 8 }
    public enum NSLayoutRelation : long { LessThanOrEqual = -1, Equal = 0, GreaterThanOrEqual = 1 }
    public enum NSBitmapImageFileType : ulong { Tiff = 0, Bmp = 1, Gif = 2, Jpeg = 3, Png = 4 }

    public static class NSAccessibilityRoles
    {
        public const string LinkRole = "AXLink";
    }

    public class NSApplication : NSObject
    {
        public static NSApplication SharedApplication { get; } = new NSApplication();
        public NSApplicationDelegate Delegate { get; set; }
        public NSMenu Menu { get; set; } = new NSMenu();
        /// <summary>The window last brought to the front, until it closes.</summary>
        public NSWindow KeyWindow { get; internal set; }
        /// <summary>
        /// Does nothing here; in Xamarin.Mac it prepares the native runtime and has to run before
        /// other AppKit calls.
        /// </summary>
        public static void Init() { }

        private bool _terminateLater;

        /// <summary>Asks the delegate whether to quit; when it answers Now, the app quits; Later waits for its reply.</summary>
        public void Terminate(NSObject sender)
        {
            // Only a Later reply keeps the app running here: Cancel falls through to Quit just as
            // Now does, whereas AppKit keeps running on Cancel.
            _terminateLater = Delegate?.ApplicationShouldTerminate(this) == NSApplicationTerminateReply.Later;
            if (!_terminateLater) Quit();
        }

        /// <summary>The delegate's answer to a quit it put off: quit, or carry on.</summary>
        public void ReplyToApplicationShouldTerminate(bool shouldTerminate)
        {
            if (!_terminateLater) return;
            _terminateLater = false;
            if (shouldTerminate) Quit();
        }

        /// <summary>
        /// AppKit ends the process after WillTerminate; here only Terminated is set, so code after
        /// Terminate goes on running.
        /// </summary>
        private void Quit()
        {
            Delegate?.WillTerminate(new NSNotification("NSApplicationWillTerminateNotification", this));
            Terminated = true;
        }

        public bool Terminated { get; private set; }
        /// <summary>The host's run loop; the stand-in has none and returns.</summary>
        public static void Main(string[] args) { }
    }

    public class NSApplicationDelegate : NSObject
    {
        public virtual void WillFinishLaunching(NSNotification notification) { }
        public virtual void DidFinishLaunching(NSNotification notification) { }
        public virtual NSApplicationTerminateReply ApplicationShouldTerminate(NSApplication sender) => NSApplicationTerminateReply.Now;
        public virtual bool ApplicationShouldTerminateAfterLastWindowClosed(NSApplication sender) => false;
        public virtual void WillTerminate(NSNotification notification) { }
        public virtual void ScreenParametersChanged(NSNotification notification) { }
    }

    public class NSScreen : NSObject
    {
        /// <summary>The stand-in host has one display.</summary>
        public static NSScreen[] Screens { get; set; } = { new NSScreen { Frame = new CGRect(0, 0, 1920, 1080) } };
        public static NSScreen MainScreen => Screens.FirstOrDefault();
        public CGRect Frame { get; set; }
        /// <summary>Pixels a point: 1, or 2 on a high-resolution display.</summary>
        public NFloat BackingScaleFactor { get; set; } = 1;
    }

    public class NSWindow : NSObject
    {
        private NSViewController _contentViewController;
        public NSView ContentView { get; set; } = new NSView();

        /// <summary>The window shows the controller's view (its content view), which loads it.</summary>
        public NSViewController ContentViewController
        {
            get => _contentViewController;
            set
            {
                _contentViewController = value;
                if (value == null) return;
                value.View.Window = this;
                ContentView = value.View;
            }
        }
        public bool IsVisible { get; private set; }
        public void MakeKeyAndOrderFront(NSObject sender)
        {
            IsVisible = true;
            NSApplication.SharedApplication.KeyWindow = this;
        }

        /// <summary>
        /// AppKit also tells the window's delegate and may release the window; here only visibility
        /// and the key window change.
        /// </summary>
        public void Close()
        {
            IsVisible = false;
            if (NSApplication.SharedApplication.KeyWindow == this) NSApplication.SharedApplication.KeyWindow = null;
        }
    }

    public class NSLayoutAnchor : NSObject
    {
        public NSLayoutAnchor(NSView view, NSLayoutAttribute attribute) { View = view; Attribute = attribute; }
        public NSView View { get; }
        public NSLayoutAttribute Attribute { get; }
        public NSLayoutConstraint ConstraintEqualTo(NSLayoutAnchor anchor) =>
            NSLayoutConstraint.Create(View, Attribute, NSLayoutRelation.Equal, anchor.View, anchor.Attribute, 1, 0);
        public NSLayoutConstraint ConstraintEqualTo(NFloat constant) =>
            NSLayoutConstraint.Create(View, Attribute, NSLayoutRelation.Equal, null, NSLayoutAttribute.NoAttribute, 1, constant);
    }

    public class NSLayoutConstraint : NSObject
    {
        public NSObject FirstItem { get; private set; }
        public NSLayoutAttribute FirstAttribute { get; private set; }
        public NSLayoutRelation Relation { get; private set; }
        public NSObject SecondItem { get; private set; }
        public NSLayoutAttribute SecondAttribute { get; private set; }
        public NFloat Multiplier { get; private set; }
        public NFloat Constant { get; set; }

        /// <summary>
        /// Activating stores the constraint on its first item's view alone, while AppKit installs
        /// it on the nearest common ancestor of both items; no layout is solved, so frames stay as
        /// they were set.
        /// </summary>
        public bool Active
        {
            get => FirstItem is NSView view && view.Constraints.Contains(this);
            set
            {
                if (FirstItem is not NSView view) return;
                if (value && !view.Constraints.Contains(this)) view.AddConstraint(this);
                if (!value) view.RemoveConstraint(this);
            }
        }

        public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation,
            NSObject view2, NSLayoutAttribute attribute2, NFloat multiplier, NFloat constant) =>
            new NSLayoutConstraint
            {
                FirstItem = view1, FirstAttribute = attribute1, Relation = relation,
                SecondItem = view2, SecondAttribute = attribute2, Multiplier = multiplier, Constant = constant
            };

        public static void ActivateConstraints(NSLayoutConstraint[] constraints)
        {
            foreach (var constraint in constraints) constraint.Active = true;
        }
    }

    public class NSView : NSObject
    {
        private readonly List<NSView> _subviews = new();
        private readonly List<NSLayoutConstraint> _constraints = new();
        private NSWindow _window;
        private CALayer _layer;

        public NSView() { }
        public NSView(CGRect frame) { Frame = frame; }
        public NSView(NativeHandle handle) : base(handle) { }
        public NSView(NSCoder coder) : base(coder) { }

        public CGRect Frame { get; set; }
        public bool Hidden { get; set; }
        public NSView Superview { get; private set; }
        public NSView[] Subviews => _subviews.ToArray();
        public NSLayoutConstraint[] Constraints => _constraints.ToArray();
        public bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;
        public bool WantsLayer { get; set; }
        public CALayer Layer { get => WantsLayer ? _layer ??= new CALayer() : _layer; set => _layer = value; }
        public NSWindow Window { get => _window ?? Superview?.Window; set => _window = value; }

        public NSLayoutAnchor TopAnchor => new NSLayoutAnchor(this, NSLayoutAttribute.Top);
        public NSLayoutAnchor LeadingAnchor => new NSLayoutAnchor(this, NSLayoutAttribute.Leading);
        public NSLayoutAnchor TrailingAnchor => new NSLayoutAnchor(this, NSLayoutAttribute.Trailing);
        public NSLayoutAnchor WidthAnchor => new NSLayoutAnchor(this, NSLayoutAttribute.Width);
        public NSLayoutAnchor HeightAnchor => new NSLayoutAnchor(this, NSLayoutAttribute.Height);

        public void AddSubview(NSView view)
        {
            view.RemoveFromSuperview();
            _subviews.Add(view);
            view.Superview = this;
        }

        public void AddSubview(NSView view, NSWindowOrderingMode place, NSView otherView)
        {
            view.RemoveFromSuperview();
            var index = otherView == null
                ? (place == NSWindowOrderingMode.Below ? 0 : _subviews.Count)
                : _subviews.IndexOf(otherView) + (place == NSWindowOrderingMode.Above ? 1 : 0);
            _subviews.Insert(Math.Clamp(index, 0, _subviews.Count), view);
            view.Superview = this;
        }

        public void RemoveFromSuperview()
        {
            Superview?._subviews.Remove(this);
            Superview = null;
        }

        public void AddConstraint(NSLayoutConstraint constraint) => _constraints.Add(constraint);
        public void RemoveConstraint(NSLayoutConstraint constraint) => _constraints.Remove(constraint);
        public void LayoutSubtreeIfNeeded() { }
    }

    public class NSStackView : NSView { }

    public class NSViewController : NSObject
    {
        private NSView _view;
        private readonly List<NSViewController> _children = new();

        public NSViewController() { }
        public NSViewController(NativeHandle handle) : base(handle) { }
        public NSViewController(NSCoder coder) : base(coder) { }
        public NSViewController(string nibNameOrNull, NSBundle nibBundleOrNull) { NibName = nibNameOrNull; }

        public string NibName { get; }
        public virtual string Title { get; set; }
        public NSViewController[] ChildViewControllers => _children.ToArray();
        public bool IsViewLoaded => _view != null;

        /// <summary>Loaded on first use: the view is built by LoadView, then ViewDidLoad runs.</summary>
        public NSView View
        {
            get
            {
                if (_view == null)
                {
                    LoadView();
                    _view ??= new NSView();
                    ViewDidLoad();
                }
                return _view;
            }
            set => _view = value;
        }

        /// <summary>
        /// Loads the nib as the host does, from the file the app ships under the nib's name (none: a plain
        /// view): each view in it is made, of its custom class (the one registered under that name) or the
        /// AppKit class its element names, inside its superview; then the outlets are set, each control's
        /// action is aimed at its target, and AwakeFromNib runs.
        /// </summary>
        public virtual void LoadView()
        {
            // Reads the Interface Builder source (.xib) from the app's base directory, where
            // AppKit loads a compiled nib from the bundle; with NibName null or the file missing a
            // plain NSView results, whereas AppKit looks for a nib named after the class and
            // raises an exception if none is found.
            var path = Path.Combine(AppContext.BaseDirectory, NibName + ".xib");
            _view = new NSView();
            // The id -2 is the xib's File's Owner, so connections from or to it reach this
            // controller.
            var objects = new Dictionary<string, NSObject> { ["-2"] = this };
            var nib = NibName != null && File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("document"));
            foreach (var element in nib.Descendants().Where(e => e.Parent?.Name == "subviews" || e.Parent?.Name == "views" || e.Name == "customView"))
            {
                var customClass = (string)element.Attribute("customClass");
                var name = element.Name.LocalName;
                var view = customClass == null
                    ? (NSView)Activator.CreateInstance(typeof(NSView).Assembly.GetType("AppKit.NS" + char.ToUpper(name[0]) + name[1..]) ?? typeof(NSView))
                    : (NSView)Activator.CreateInstance(GetType().Assembly.GetTypes().First(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == customClass), NSObject.NewHandle());
                var frame = element.Element("rect");
                if (frame != null) view.Frame = new CGRect((double)frame.Attribute("x"), (double)frame.Attribute("y"), (double)frame.Attribute("width"), (double)frame.Attribute("height"));
                if ((string)element.Element(name + "Cell")?.Attribute("type") == "check") ((NSButton)view).SetButtonType(NSButtonType.Switch);
                objects[(string)element.Attribute("id")] = view;
                if (objects.GetValueOrDefault((string)element.Parent.Parent?.Attribute("id") ?? "") is NSView superview) superview.AddSubview(view);
            }
            foreach (var connection in nib.Descendants("connections").Elements())
            {
                var source = objects[(string)connection.Parent.Parent.Attribute("id")];
                if (connection.Name == "action")
                {
                    ((NSControl)source).Target = objects[(string)connection.Attribute("target")];
                    ((NSControl)source).Action = new Selector((string)connection.Attribute("selector"));
                }
                else if ((string)connection.Attribute("property") == "view") _view = (NSView)objects[(string)connection.Attribute("destination")];
                else source.GetType().GetProperty((string)connection.Attribute("property"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .SetValue(source, objects[(string)connection.Attribute("destination")]);
            }
            // Runs on this controller only; AppKit sends awakeFromNib to each object the nib
            // makes.
            AwakeFromNib();
        }
        public virtual void ViewDidLoad() { }
        public virtual void ViewWillAppear() { }
        public virtual void ViewDidAppear() { }
        public virtual void ViewWillDisappear() { }
        public virtual void ViewDidLayout() { }
        public void AddChildViewController(NSViewController child) => _children.Add(child);
    }

    public class NSColor : NSObject
    {
        private NSColor(NFloat red, NFloat green, NFloat blue, NFloat alpha) { CGColor = new CGColor(red, green, blue, alpha); }
        public CGColor CGColor { get; }
        public static NSColor Clear => new NSColor(0, 0, 0, 0);
        public static NSColor FromCalibratedRgb(NFloat red, NFloat green, NFloat blue, NFloat alpha) => new NSColor(red, green, blue, alpha);
        public static NSColor FromCalibratedRgb(NFloat red, NFloat green, NFloat blue) => new NSColor(red, green, blue, 1);
    }

    public class NSFont : NSObject
    {
        private NSFont(string name, NFloat size, bool bold) { FontName = name; PointSize = size; Bold = bold; }
        public string FontName { get; }
        public NFloat PointSize { get; }
        public bool Bold { get; }
        public static NSFont SystemFontOfSize(NFloat size) => new NSFont("System", size, false);
        public static NSFont BoldSystemFontOfSize(NFloat size) => new NSFont("System", size, true);
        /// <summary>The stand-in host has no fonts installed by name; callers fall back to the system font.</summary>
        public static NSFont FromFontName(string fontName, NFloat fontSize) => null;
    }

    public class NSControl : NSView
    {
        public NSControl() { }
        public NSControl(CGRect frame) : base(frame) { }
        public NSControl(NativeHandle handle) : base(handle) { }
        public NSControl(NSCoder coder) : base(coder) { }

        public bool Enabled { get; set; } = true;
        public NSFont Font { get; set; }
        public NSTextAlignment Alignment { get; set; }
        public string StringValue { get; set; } = "";
        public NSObject Target { get; set; }
        public Selector Action { get; set; }
        public string AccessibilityRole { get; set; }
        public string AccessibilityTitle { get; set; }
        private EventHandler _activated;

        /// <summary>As on the host, a handler takes over the control's target and action (a nib's action no longer runs).</summary>
        public event EventHandler Activated
        {
            add { _activated += value; Target = null; Action = null; }
            remove => _activated -= value;
        }

        /// <summary>What a click does: a check box turns, the Activated handlers run, then the target's exported action.</summary>
        public void PerformClick(NSObject sender)
        {
            if (!Enabled) return;
            if (this is NSButton { ButtonType: NSButtonType.Switch } box) box.State = box.State == NSCellStateValue.On ? NSCellStateValue.Off : NSCellStateValue.On;
            _activated?.Invoke(this, EventArgs.Empty);
            // Without a Target nothing is sent, where AppKit would pass the action up the
            // responder chain.
            if (Target != null && Action != null)
            {
                var method = ExportedMethod(Target, Action.Name);
                method?.Invoke(Target, method.GetParameters().Length == 0 ? null : new object[] { this });
            }
        }
    }

    public class NSButton : NSControl
    {
        public NSButton() { }
        public NSButton(CGRect frame) : base(frame) { }
        public NSButton(NativeHandle handle) : base(handle) { }

        public string Title { get; set; } = "";
        public NSAttributedString AttributedTitle { get; set; }
        public NSCellStateValue State { get; set; }
        public bool Bordered { get; set; } = true;
        public NSBezelStyle BezelStyle { get; set; }
        internal NSButtonType ButtonType { get; private set; }
        /// <summary>A check box (Switch) turns its state on or off when clicked.</summary>
        public void SetButtonType(NSButtonType type) => ButtonType = type;
        public void SizeToFit() { }
    }

    public class NSCell : NSObject
    {
        public NSLineBreakMode LineBreakMode { get; set; }
        public bool Wraps { get; set; }
    }

    public class NSTextFieldCell : NSCell
    {
        public virtual CGRect DrawingRectForBounds(CGRect theRect) => theRect;
    }

    public class NSTextField : NSControl
    {
        public NSTextField() { }
        public NSTextField(CGRect frame) : base(frame) { }
        public NSTextField(NativeHandle handle) : base(handle) { }

        public bool Editable { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Bordered { get; set; } = true;
        public bool DrawsBackground { get; set; }
        public NSColor BackgroundColor { get; set; }
        public NSTextFieldCell Cell { get; set; } = new NSTextFieldCell();
    }

    public class NSText : NSView
    {
        public string Value { get; set; } = "";
    }

    public class NSTextView : NSText { }

    public class NSMenuItem : NSObject
    {
        public NSMenuItem() { }
        public NSMenuItem(string title) { Title = title; }
        public string Title { get; set; } = "";
        public NSAttributedString AttributedTitle { get; set; }
        public NSMenu Submenu { get; set; }
        public string KeyEquivalent { get; set; } = "";
        public bool IsSeparatorItem { get; private set; }
        public event EventHandler Activated;
        public static NSMenuItem SeparatorItem => new NSMenuItem { IsSeparatorItem = true };
        /// <summary>What choosing the item does.</summary>
        public void PerformActivate() => Activated?.Invoke(this, EventArgs.Empty);
    }

    public class NSMenu : NSObject
    {
        private readonly List<NSMenuItem> _items = new();
        public NSMenu() { }
        public NSMenu(string title) { Title = title; }
        public string Title { get; set; } = "";
        public NSMenuItem[] Items => _items.ToArray();
        public void AddItem(NSMenuItem item) => _items.Add(item);
        public void RemoveItem(NSMenuItem item) => _items.Remove(item);
        public void RemoveAllItems() => _items.Clear();
        public NSMenuItem ItemWithTitle(string title) => _items.FirstOrDefault(i => i.Title == title);
    }

    public class NSPopUpButton : NSButton
    {
        public NSPopUpButton() { }
        public NSPopUpButton(NativeHandle handle) : base(handle) { }
        public NSMenu Menu { get; set; } = new NSMenu();
        /// <summary>
        /// Settable here, unlike AppKit, where it is read-only and a selection goes through
        /// SelectItem.
        /// </summary>
        public nint IndexOfSelectedItem { get; set; }
        public NSMenuItem SelectedItem => IndexOfSelectedItem >= 0 && IndexOfSelectedItem < Menu.Items.Length ? Menu.Items[IndexOfSelectedItem] : null;
        public void RemoveAllItems() => Menu.RemoveAllItems();
    }

    public class NSTableColumn : NSObject { }

    public class NSTableViewDataSource : NSObject
    {
        public virtual nint GetRowCount(NSTableView tableView) => 0;
    }

    public class NSTableViewDelegate : NSObject
    {
        public virtual NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row) => null;
        public virtual bool ShouldSelectRow(NSTableView tableView, nint row) => true;
        public virtual void SelectionDidChange(NSNotification notification) { }
    }

    /// <summary>
    /// Has no ReloadData and never asks its data source or delegate for rows; only the properties
    /// set on it are kept.
    /// </summary>
    public class NSTableView : NSControl
    {
        public NSTableViewDataSource DataSource { get; set; }
        public NSTableViewDelegate Delegate { get; set; }
        public nint SelectedRow { get; set; } = -1;
        /// <summary>No reusable views are kept: the caller builds one.</summary>
        public NSView MakeView(string identifier, NSObject owner) => null;
    }

    public class NSNib : NSObject
    {
        public NSNib(string nibName, NSBundle bundle) { NibName = nibName; }
        public string NibName { get; }
        /// <summary>Only a view controller's nib is read (NSViewController.LoadView); this one instantiates nothing.</summary>
        public bool InstantiateNib(NSDictionary externalNameTable) => false;
    }

    public class NSAnimationContext : NSObject
    {
        public double Duration { get; set; }
        public CAMediaTimingFunction TimingFunction { get; set; }
        /// <summary>Changes apply at once; nothing is animated.</summary>
        public static void RunAnimation(Action<NSAnimationContext> changes) => changes(new NSAnimationContext());
    }

    public class NSWorkspace : NSObject
    {
        public static NSWorkspace SharedWorkspace { get; } = new NSWorkspace();
        public List<NSUrl> OpenedUrls { get; } = new();
        /// <summary>The stand-in host has no browser; the link is recorded as opened.</summary>
        public bool OpenUrl(NSUrl url)
        {
            OpenedUrls.Add(url);
            return true;
        }
    }

    public class NSPasteboardItemDataProvider : NSObject
    {
        public virtual void FinishedWithDataProvider(NSPasteboard pasteboard) { }
        public virtual void ProvideDataForType(NSPasteboard pasteboard, NSPasteboardItem item, string type) { }
    }

    public class NSPasteboardItem : NSObject
    {
        public NSPasteboardItemDataProvider DataProvider { get; private set; }
        public string[] Types { get; private set; } = Array.Empty<string>();
        public bool SetDataProviderForTypes(NSPasteboardItemDataProvider dataProvider, string[] types)
        {
            DataProvider = dataProvider;
            Types = types;
            return true;
        }
    }

    /// <summary>The general pasteboard as an in-process store of data by type.</summary>
    public class NSPasteboard : NSObject
    {
        public static readonly string NSPasteboardTypeString = "public.utf8-plain-text";
        public static readonly string NSPasteboardTypeHTML = "public.html";
        public static readonly string NSPasteboardTypeRTF = "public.rtf";
        public static readonly string NSPasteboardTypeTIFF = "public.tiff";
        private readonly Dictionary<string, NSData> _data = new();
        private readonly List<NSPasteboardItem> _items = new();

        public static NSPasteboard GeneralPasteboard { get; } = new NSPasteboard();
        public nint ChangeCount { get; private set; }
        public string[] Types => _data.Keys.Concat(_items.SelectMany(i => i.Types)).Distinct().ToArray();

        public nint ClearContents()
        {
            _data.Clear();
            _items.Clear();
            return ++ChangeCount;
        }

        public bool WriteObjects(NSObject[] objects)
        {
            _items.AddRange(objects.OfType<NSPasteboardItem>());
            return true;
        }

        public bool SetDataForType(NSData data, string dataType)
        {
            _data[dataType] = data;
            return true;
        }

        /// <summary>Data set for the type, else what a promising item's provider gives.</summary>
        public NSData GetDataForType(string dataType)
        {
            if (_data.TryGetValue(dataType, out var data)) return data;
            var item = _items.FirstOrDefault(i => i.Types.Contains(dataType));
            // The provider has to store its data through this pasteboard's SetDataForType, because
            // the item here keeps no data, unlike AppKit, where the provider sets it on the item;
            // once stored, the data is served later without asking the provider again.
            item?.DataProvider?.ProvideDataForType(this, item, dataType);
            return _data.TryGetValue(dataType, out data) ? data : null;
        }
    }

    /// <summary>No image codecs in the stand-in: the image bytes pass through unchanged.</summary>
    public class NSBitmapImageRep : NSObject
    {
        private readonly NSData _data;
        public NSBitmapImageRep(NSData data) { _data = data; }
        public NSData TiffRepresentation => _data;
        public NSData RepresentationUsingTypeProperties(NSBitmapImageFileType storageType, NSDictionary properties = null) => _data;
    }

    public class NSPrinter : NSObject
    {
        private NSPrinter(string name) { Name = name; }
        public string Name { get; }
        /// <summary>The stand-in host has no printers.</summary>
        public static string[] PrinterNames => Array.Empty<string>();
        public static NSPrinter PrinterWithName(string name) => PrinterNames.Contains(name) ? new NSPrinter(name) : null;
    }

    public class NSPrintInfo : NSObject
    {
        public static NSPrintInfo SharedPrintInfo { get; } = new NSPrintInfo();
        public NSPrinter Printer { get; set; }
    }

    public class NSPrintOperation : NSObject
    {
        public bool CanSpawnSeparateThread { get; set; }
        /// <summary>There is no printer to run on.</summary>
        public bool RunOperation() => false;
    }
}
