// Stand-in for the macOS host (Xamarin.Mac ObjCRuntime): no Objective-C runtime exists here.
// Handles are plain pointers; native symbol lookups find nothing.
using System;
using Foundation;

namespace ObjCRuntime
{
    public readonly struct NativeHandle
    {
        public NativeHandle(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
        public static implicit operator IntPtr(NativeHandle value) => value.Handle;
        public static implicit operator NativeHandle(IntPtr value) => new NativeHandle(value);
    }

    public class Selector
    {
        public Selector(string name) { Name = name; }
        public string Name { get; }
    }

    public static class Runtime
    {
        /// <summary>Returns the managed object registered under the handle, or null.</summary>
        public static NSObject GetNSObject(IntPtr handle) => NSObject.FromHandle(handle);
    }

    public static class Constants
    {
        public const string AppKitLibrary = "/System/Library/Frameworks/AppKit.framework/AppKit";
    }

    /// <summary>No dynamic libraries of the host are loaded; every lookup answers "not found".</summary>
    public static class Dlfcn
    {
        public static IntPtr dlopen(string path, int mode) => IntPtr.Zero;
        public static int dlclose(IntPtr handle) => 0;
        public static IntPtr dlsym(IntPtr handle, string symbol) => IntPtr.Zero;
        public static NSString GetStringConstant(IntPtr handle, string symbol) => new NSString(symbol);
    }
}
