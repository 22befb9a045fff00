/*
 * Fetches WebKit's cookies for a URI as System.Net cookies, and points WebKit's cookie store at a
 * text file. GetCookies creates a task source, starts the native asynchronous lookup with a pinned
 * callback wrapper, and awaits the task. CookieCallback later finishes the lookup, walks the
 * returned GList of libsoup cookies through TransformCookie, and completes the task with the list
 * or an exception. The task source field is what links a request to its callback, and each
 * GetCookies call replaces it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using GLib;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitCookieManager
    {
        private readonly IntPtr _raw;
        /// <summary>
        /// Set by GetCookies and completed by CookieCallback; the awaiting caller resumes only when
        /// the native callback fires.
        /// </summary>
        private TaskCompletionSource<IEnumerable<Cookie>> _tcs;

        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_cookie_manager_get_cookies(IntPtr cookieManager, IntPtr uri, IntPtr cancellable,
            AsyncReadyCallbackNative callback, IntPtr userdata);

        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_cookie_manager_get_cookies_finish(IntPtr cookieManager, IntPtr result, IntPtr errorPtr);
        
        [DllImport("libwebkit2gtk-4.0.so.37")]
        static extern IntPtr webkit_cookie_manager_set_persistent_storage(IntPtr cookieManager, IntPtr fileName, IntPtr storage);

        public WebKitCookieManager(IntPtr raw)
        {
            _raw = raw;
        }
        
        public async Task<IEnumerable<Cookie>> GetCookies(string uri)
        {
            _tcs = new TaskCompletionSource<IEnumerable<Cookie>>();
            GetCookiesInternal(uri);
            return await _tcs.Task;
        }

        public void EnablePersistenceOfCookies(string fileName)
        {
            // The file name is duplicated into GLib-allocated memory and handed to WebKit; it is
            // not freed here.
            var fileNamePtr = Marshaller.StringToPtrGStrdup(fileName);
            // Stores the cookies in WebKit's text-file format.
            var storage = new IntPtr((int)WebKitCookiePersistentStorageEnum.WEBKIT_COOKIE_PERSISTENT_STORAGE_TEXT);

            webkit_cookie_manager_set_persistent_storage(_raw, fileNamePtr, storage);
        }

        private void GetCookiesInternal(string uri)
        {
            Log.Debug("Attempting Cookie Retrieval");
            var callback = new AsyncReadyCallbackWrapper(CookieCallback);
            // Pins the wrapper so its native delegate is not collected before WebKit invokes it;
            // the handle is released inside the callback.
            callback.PersistUntilCalled();

            // The URI is copied into GLib-allocated memory for the native call and freed as soon
            // as that call returns.
            var uriPtr = Marshaller.StringToPtrGStrdup(uri);
            webkit_cookie_manager_get_cookies(_raw, uriPtr, IntPtr.Zero, callback.NativeDelegate, IntPtr.Zero);
            GLib.Marshaller.Free(uriPtr);
        }

        private void CookieCallback(GLib.Object sourceObject, GLib.IAsyncResult res)
        {
            var nativeCookies = new List<Cookie>();
            var errorPtr = IntPtr.Zero;

            // A null list means either no cookies or a failure, and the error pointer is what
            // tells them apart.
            var glist = webkit_cookie_manager_get_cookies_finish(_raw, res.Handle, errorPtr);
            if (glist == IntPtr.Zero)
            {
                if (errorPtr == IntPtr.Zero)
                {
                    Log.Debug("Cookie Retrieval completed with no error and no result");
                    _tcs.SetResult(nativeCookies);
                    return;
                }

                var error = new GException(errorPtr);
                Log.Debug($"Error retrieving Cookies: code[{error.Code}] domain[{error.Domain} message{error.Message}]");
                _tcs.SetException(error);
                return;
            }
            
            // Follows Next until it reaches null; each node's Data is a libsoup cookie pointer.
            while (glist != IntPtr.Zero)
            {
                // Copies one native list node into the GList struct, reading its first two pointer
                // fields in order.
                var item = Marshal.PtrToStructure<GList>(glist);
                nativeCookies.Add(TransformCookie(item.Data));
                glist = item.Next;
            }
            
            _tcs.SetResult(nativeCookies);
        }

        private Cookie TransformCookie(IntPtr rawData)
        {
            var soupCookie = new SoupCookie(rawData);
            // Logs name, path and domain but leaves the value out.
            Log.Verbose("Found soupCookie: " + soupCookie.Name + soupCookie.Path + soupCookie.Domain);
            return new Cookie(soupCookie.Name, soupCookie.Value, soupCookie.Path, soupCookie.Domain);
        }
        
        /// <summary>
        /// Managed mirror of a native list node's first two pointers; field order matters because
        /// PtrToStructure reads them sequentially.
        /// </summary>
        public struct GList
        {
            public IntPtr Data { get; set; }
            public IntPtr Next { get; set; }
        }
    }
}
