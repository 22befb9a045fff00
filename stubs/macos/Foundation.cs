// Stand-in for the macOS host (Xamarin.Mac Foundation): plain managed objects in place of the
// Objective-C ones. The main thread is the one that runs the main run loop (NSRunLoop.Main.RunUntil, the
// host's part): work other threads hand to it waits there; before the loop first runs, it runs at once.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ObjCRuntime;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector) { Selector = selector; }
        public string Selector { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OutletAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : ExportAttribute
    {
        public ActionAttribute(string selector) : base(selector) { }
    }

    public class NSObject : IDisposable
    {
        private static long _lastHandle;
        private static readonly ConcurrentDictionary<IntPtr, WeakReference<NSObject>> Objects = new();

        public NSObject() : this(NewHandle()) { }

        /// <summary>A handle no object holds yet.</summary>
        public static NativeHandle NewHandle() => new NativeHandle(new IntPtr(Interlocked.Increment(ref _lastHandle)));

        public NSObject(NativeHandle handle)
        {
            Handle = handle;
            Objects[handle] = new WeakReference<NSObject>(this);
        }

        public NSObject(NSCoder coder) : this() { }

        public NativeHandle Handle { get; }

        internal static NSObject FromHandle(IntPtr handle) =>
            Objects.TryGetValue(handle, out var reference) && reference.TryGetTarget(out var target) ? target : null;

        /// <summary>The target's method exported under the selector (the one a message with it reaches), or null.</summary>
        internal static System.Reflection.MethodInfo ExportedMethod(object target, string selector) =>
            target?.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetCustomAttributes(typeof(ExportAttribute), true).OfType<ExportAttribute>().Any(a => a.Selector == selector));

        /// <summary>Runs the action on the main thread and waits for it.</summary>
        public void InvokeOnMainThread(Action action) => NSRunLoop.Main.Send(action);

        /// <summary>Hands the action to the main thread's run loop.</summary>
        public void BeginInvokeOnMainThread(Action action) => NSRunLoop.Main.Post(action);

        public virtual void AwakeFromNib() { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Disposing only drops the handle from this stub's lookup table, so
            // Runtime.GetNSObject stops finding the object; Xamarin.Mac's Dispose also releases
            // the native Objective-C object.
            Objects.TryRemove(Handle, out _);
        }
    }

    public class NSCoder : NSObject { }

    public class NSDate : NSObject
    {
        private NSDate(DateTime utc) { Utc = utc; }
        public DateTime Utc { get; }
        public static NSDate Now => new NSDate(DateTime.UtcNow);
        public static NSDate FromTimeIntervalSinceNow(double seconds) => new NSDate(DateTime.UtcNow.AddSeconds(seconds));
    }

    /// <summary>
    /// The main run loop: the thread that runs it is the main thread; the work other threads hand to it
    /// (and what awaits on it resume with) runs there, in order. Before it first runs, work runs at once
    /// on the caller's thread.
    /// </summary>
    public class NSRunLoop : NSObject
    {
        private readonly BlockingCollection<Action> _work = new();
        private Thread _thread;

        public static NSRunLoop Main { get; } = new NSRunLoop();

        public bool IsMainThread => _thread == null || _thread == Thread.CurrentThread;

        /// <summary>Runs the work handed to the main thread until the date has come.</summary>
        public void RunUntil(NSDate date)
        {
            _thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
            for (var left = date.Utc - DateTime.UtcNow; _work.TryTake(out var action, left > TimeSpan.Zero ? left : TimeSpan.Zero); left = date.Utc - DateTime.UtcNow)
            {
                action();
                if (left <= TimeSpan.Zero) return;
            }
        }

        internal void Post(Action action)
        {
            // Before the main run loop has first run, the action runs at once on the caller's
            // thread in this stub; Xamarin.Mac always queues BeginInvokeOnMainThread work for the
            // main thread and returns without waiting.
            if (_thread == null) action();
            else _work.Add(action);
        }

        internal void Send(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            Exception error = null;
            using var done = new ManualResetEventSlim();
            _work.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        private sealed class MainThreadContext : SynchronizationContext
        {
            private readonly NSRunLoop _loop;
            public MainThreadContext(NSRunLoop loop) { _loop = loop; }
            public override void Post(SendOrPostCallback d, object state) => _loop._work.Add(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => _loop.Send(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class NSString : NSObject
    {
        private readonly string _value;
        public NSString(string value) { _value = value; }
        public override string ToString() => _value;
        public static implicit operator string(NSString value) => value?._value;
    }

    public class NSNumber : NSObject
    {
        public NSNumber(bool value) { BoolValue = value; }
        public bool BoolValue { get; }
        public override string ToString() => BoolValue ? "1" : "0";
    }

    public class NSAttributedString : NSObject
    {
        public NSAttributedString(string value, AppKit.NSFont font = null, AppKit.NSColor foregroundColor = null)
        {
            Value = value;
            Font = font;
            ForegroundColor = foregroundColor;
        }
        public string Value { get; }
        public AppKit.NSFont Font { get; }
        public AppKit.NSColor ForegroundColor { get; }
    }

    public class NSUrl : NSObject
    {
        public NSUrl(string url) { AbsoluteString = url; }
        public string AbsoluteString { get; }
        public static implicit operator NSUrl(Uri uri) => uri == null ? null : new NSUrl(uri.AbsoluteUri);
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url) { Url = url; }
        public NSUrl Url { get; }
    }

    public enum NSUrlSessionAuthChallengeDisposition : long { UseCredential = 0, PerformDefaultHandling = 1, CancelAuthenticationChallenge = 2 }

    public enum NSUrlCredentialPersistence : ulong { None = 0, ForSession = 1, Permanent = 2 }

    /// <summary>What a server asks to be proved: the method names it (a client certificate, a password).</summary>
    public class NSUrlProtectionSpace : NSObject
    {
        public const string AuthenticationMethodClientCertificate = "NSURLAuthenticationMethodClientCertificate";
        public NSUrlProtectionSpace(string authenticationMethod) { AuthenticationMethod = authenticationMethod; }
        public string AuthenticationMethod { get; }
    }

    public class NSUrlAuthenticationChallenge : NSObject
    {
        public NSUrlAuthenticationChallenge(NSUrlProtectionSpace protectionSpace) { ProtectionSpace = protectionSpace; }
        public NSUrlProtectionSpace ProtectionSpace { get; }
    }

    /// <summary>An answer to a challenge: here an identity (certificate and key) and its chain.</summary>
    public class NSUrlCredential : NSObject
    {
        private NSUrlCredential(Security.SecIdentity identity) { Identity = identity; }
        public Security.SecIdentity Identity { get; }
        /// <summary>
        /// The certificate chain and the persistence are ignored in this stub, which keeps only the
        /// identity; Foundation's credential also keeps the certificates it is given and their
        /// persistence.
        /// </summary>
        public static NSUrlCredential FromIdentityCertificatesPersistance(Security.SecIdentity identity, Security.SecCertificate[] certificates, NSUrlCredentialPersistence persistence) => new NSUrlCredential(identity);
    }

    public class NSNotification : NSObject
    {
        public NSNotification(string name, NSObject obj = null) { Name = name; Object = obj; }
        public string Name { get; }
        public NSObject Object { get; }
    }

    public class NSNotificationEventArgs : EventArgs
    {
        public NSNotificationEventArgs(NSNotification notification) { Notification = notification; }
        public NSNotification Notification { get; }
    }

    public class NSData : NSObject
    {
        private readonly byte[] _bytes;
        public NSData(byte[] bytes) { _bytes = bytes ?? Array.Empty<byte>(); }
        public nuint Length => (nuint)_bytes.Length;
        public byte[] ToArray() => (byte[])_bytes.Clone();
        public static NSData FromArray(byte[] bytes) => new NSData(bytes);

        public static NSData FromStream(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return new NSData(copy.ToArray());
        }
    }

    public class NSDictionary : NSObject
    {
        public NSDictionary(object[] objects, object[] keys)
        {
            for (var i = 0; i < keys.Length; i++) Values[keys[i]] = objects[i];
        }
        public Dictionary<object, object> Values { get; } = new();
        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys) => new NSDictionary(objects, keys);
    }

    public class NSMutableArray : NSObject
    {
        public List<NSObject> Items { get; } = new();
        public nuint Count => (nuint)Items.Count;
        public IntPtr ValueAt(nuint index) => Items[(int)index].Handle;
        public void Add(NSObject item) => Items.Add(item);
    }

    /// <summary>The app's bundle is the program's folder; its Info.plist sits beside the program.</summary>
    public class NSBundle : NSObject
    {
        public static NSBundle MainBundle { get; } = new NSBundle();

        public NSObject ObjectForInfoDictionary(string key)
        {
            var path = Path.Combine(AppContext.BaseDirectory, "Info.plist");
            if (!File.Exists(path)) return null;
            var entries = System.Xml.Linq.XDocument.Load(path).Root?.Element("dict")?.Elements().ToList() ?? new();
            var index = entries.FindIndex(e => e.Name == "key" && e.Value == key);
            return index >= 0 && index + 1 < entries.Count ? new NSString(entries[index + 1].Value) : null;
        }
    }

    public class NSProcessInfo : NSObject
    {
        public static NSProcessInfo ProcessInfo { get; } = new NSProcessInfo();
        /// <summary>The process's command line: the program path first, then its arguments.</summary>
        public string[] Arguments => Environment.GetCommandLineArgs();
    }

    public enum AEEventClass : uint { Internet = 0x4755524c }

    public enum AEEventID : uint { GetUrl = 0x4755524c }

    public class NSAppleEventDescriptor : NSObject
    {
        private readonly List<NSAppleEventDescriptor> _items = new();
        public NSAppleEventDescriptor(string stringValue = null) { StringValue = stringValue; }
        public string StringValue { get; }
        public nint NumberOfItems => _items.Count;
        /// <summary>Indices start at 1.</summary>
        public NSAppleEventDescriptor DescriptorAtIndex(nint index) => _items[(int)index - 1];
        public void Add(NSAppleEventDescriptor item) => _items.Add(item);
    }

    /// <summary>Keeps the handler registered for each event class and id.</summary>
    public class NSAppleEventManager : NSObject
    {
        public static NSAppleEventManager SharedAppleEventManager { get; } = new NSAppleEventManager();
        public Dictionary<(AEEventClass, AEEventID), (NSObject Target, Selector Selector)> Handlers { get; } = new();

        public void SetEventHandler(NSObject handler, Selector handleEventSelector, AEEventClass eventClass, AEEventID eventID)
        {
            Handlers[(eventClass, eventID)] = (handler, handleEventSelector);
        }

        /// <summary>
        /// What macOS does when a link of the app's scheme is opened elsewhere (the browser): the app gets a
        /// get-URL event holding the link, on the main thread, through the handler registered for it.
        /// </summary>
        public void OpenUrl(string url)
        {
            var (target, selector) = Handlers[(AEEventClass.Internet, AEEventID.GetUrl)];
            var evt = new NSAppleEventDescriptor();
            evt.Add(new NSAppleEventDescriptor(url));
            NSRunLoop.Main.Post(() => ExportedMethod(target, selector.Name).Invoke(target, new object[] { evt, new NSAppleEventDescriptor() }));
        }
    }

    /// <summary>The app's preferences domain, kept in memory for the process.</summary>
    public class NSUserDefaults : NSObject
    {
        /// <summary>
        /// Values live only in this dictionary and are gone when the process ends; Foundation's
        /// standard user defaults are stored on disk and kept between launches.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> _values = new();
        public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();
        public string StringForKey(string defaultName) => _values.TryGetValue(defaultName, out var value) ? value : null;
        public void SetString(string value, string defaultName) => _values[defaultName] = value;
        public void RemoveObject(string defaultName) => _values.TryRemove(defaultName, out _);
    }

    public class NSHttpCookie : NSObject
    {
        public NSHttpCookie(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; }
    }

    public class NSHttpCookieStorage : NSObject
    {
        private readonly List<NSHttpCookie> _cookies = new();
        public static NSHttpCookieStorage SharedStorage { get; } = new NSHttpCookieStorage();
        public NSHttpCookie[] Cookies => _cookies.ToArray();
        /// <summary>
        /// Every cookie is appended, even one whose name is already stored; Foundation's shared
        /// cookie storage replaces a stored cookie that has the same name, domain and path.
        /// </summary>
        public void SetCookie(NSHttpCookie cookie) => _cookies.Add(cookie);
        public void DeleteCookie(NSHttpCookie cookie) => _cookies.Remove(cookie);
    }
}

namespace Security
{
    public class SecCertificate : Foundation.NSObject { }

    /// <summary>A certificate with its private key, as the keychain holds it.</summary>
    public class SecIdentity : Foundation.NSObject
    {
        private SecIdentity(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate) { Certificate = certificate; }
        public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; }
        public static SecIdentity Import(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate) => new SecIdentity(certificate);
    }
}
