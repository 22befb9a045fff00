/*
 * Bridges a managed AsyncReadyCallback to a native GIO callback: the constructor points
 * NativeDelegate at NativeCallback, which turns the native source and result pointers into managed
 * objects and calls the wrapped delegate. PersistUntilCalled pins the wrapper with a GCHandle, so
 * it stays reachable while native code holds only the function pointer, and the handle is freed
 * after the callback returns normally.
 */
using System;
using System.Runtime.InteropServices;
using GLib;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class AsyncReadyCallbackWrapper
    {
        bool release_on_call = false;
        GCHandle gch;

        internal AsyncReadyCallbackNative NativeDelegate;

        AsyncReadyCallback managed;

        public void NativeCallback (IntPtr source_object, IntPtr res, IntPtr user_data)
        {
            try {
                managed (GLib.Object.GetObject(source_object), AsyncResultAdapter.GetObject(res, false));
                if (release_on_call)
                    gch.Free ();
            } catch (Exception e) {
                // Exceptions go to GLib's unhandled-exception handler rather than unwinding into
                // native code.
                ExceptionManager.RaiseUnhandledException (e, false);
            }
        }

        public void PersistUntilCalled ()
        {
            release_on_call = true;
            gch = GCHandle.Alloc (this);
        }

        public AsyncReadyCallbackWrapper (AsyncReadyCallback managed)
        {
            this.managed = managed;
            if (managed == null)
                NativeDelegate = null;
            else
                NativeDelegate = new AsyncReadyCallbackNative (NativeCallback);
        }

        public static AsyncReadyCallback GetManagedDelegate (AsyncReadyCallbackNative native)
        {
            if (native == null)
                return null;
            AsyncReadyCallbackWrapper wrapper = (AsyncReadyCallbackWrapper) native.Target;
            if (wrapper == null)
                return null;
            return wrapper.managed;
        }
    }
}
