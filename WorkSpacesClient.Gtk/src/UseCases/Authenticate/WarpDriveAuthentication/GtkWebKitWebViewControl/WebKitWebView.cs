/*
 * Wraps a native WebKit2GTK web view as a GTK container through P/Invoke. It exposes URL loading,
 * stopping, a white background and several view signals as .NET events. JavaScript runs
 * asynchronously. ExecuteJavascriptWithResult stores a TaskCompletionSource under a new GUID and
 * passes the GUID as native user data. JavascriptCallback later reads the GUID back, removes the
 * entry and completes it with a string, an empty string or an exception.
 * RegisterScriptMessageHandler forwards string messages posted to the nativeBridge handler to the
 * presenter.
 */
using Gdk;
using GLib;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.Authenticate.WarpDriveAuthentication;

using IAsyncResult = GLib.IAsyncResult;

using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl
{
    public class WebKitWebView : global::Gtk.Container
    {
        /// <summary>
        /// The base receives a null handle, and Raw is then set to a newly created native web view.
        /// </summary>
        public WebKitWebView() : base(IntPtr.Zero)
        {
            Raw = webkit_web_view_new();
        }

        /// <summary>
        /// Wraps an existing native web view pointer.
        /// </summary>
        public WebKitWebView(IntPtr raw) : base(raw)
        {
        }

        /// <summary>
        /// Pending result-returning script runs, keyed by GUID string. An entry is removed only
        /// when the native callback for its run fires.
        /// </summary>
        private Dictionary<string, TaskCompletionSource<string>> _javascriptTaskCompletionSources =
            new Dictionary<string, TaskCompletionSource<string>>();

        /// <summary>
        /// Handler name registered with the user content manager; page scripts post messages to the
        /// handler of this name.
        /// </summary>
        public const String NATIVE_BRIDGE_NAME = "nativeBridge";

        #region Methods
        /// <summary>
        /// Every import loads from this same shared library name, so it must resolve at runtime.
        /// </summary>
        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_new")]
        static extern IntPtr webkit_web_view_new();

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_load_uri")]
        static extern void webkit_web_view_load_uri(IntPtr browser, IntPtr url);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_get_uri")]
        static extern IntPtr webkit_web_view_get_uri(IntPtr browser);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_get_context")]
        static extern IntPtr webkit_web_view_get_context(IntPtr browser);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_stop_loading")]
        static extern void webkit_web_view_stop_loading(IntPtr browser);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_run_javascript")]
        static extern void webkit_web_view_run_javascript(IntPtr webView, IntPtr script, IntPtr cancellable,
                AsyncReadyCallbackNative callback, IntPtr userdata);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_run_javascript_finish")]
        static extern IntPtr webkit_web_view_run_javascript_finish(IntPtr webView, IntPtr result, IntPtr errorPtr);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_javascript_result_get_js_value")]
        static extern IntPtr webkit_javascript_result_get_js_value(IntPtr result);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "jsc_value_is_string")]
        static extern bool jsc_value_is_string(IntPtr jscResult);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "jsc_value_to_string")]
        static extern IntPtr jsc_value_to_string(IntPtr jscResult);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "jsc_value_get_context")]
        static extern IntPtr jsc_value_get_context(IntPtr jscResult);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "jsc_context_get_exception")]
        static extern IntPtr jsc_context_get_exception(IntPtr jscContext);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "jsc_exception_get_message")]
        static extern IntPtr jsc_exception_get_message(IntPtr exceptionPtr);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_javascript_result_unref")]
        static extern void webkit_javascript_result_unref(IntPtr jsResult);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_set_background_color")]
        static extern void webkit_web_view_set_background_color(IntPtr webView, IntPtr gdkRGBA);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_web_view_get_user_content_manager")]
        static extern IntPtr webkit_web_view_get_user_content_manager(IntPtr webView);

        [DllImport("libwebkit2gtk-4.0.so.37", EntryPoint = "webkit_user_content_manager_register_script_message_handler")]
        static extern bool webkit_user_content_manager_register_script_message_handler(IntPtr userManager, IntPtr callbackName);
        #endregion

        #region Properties
        /// <summary>
        /// The getter converts the native UTF-8 URI to a string. The setter makes a native copy of
        /// the value, starts the load, then frees the copy.
        /// </summary>
        public String Url {
            get {
                return Marshaller.Utf8PtrToString(webkit_web_view_get_uri(Raw));
            }
            set {
                IntPtr native_value = Marshaller.StringToPtrGStrdup(value);
                webkit_web_view_load_uri(Handle, native_value);
                Marshaller.Free(native_value);
            }
        }

        /// <summary>
        /// Each read wraps the native context pointer in a new WebKitWebContext object.
        /// </summary>
        public WebKitWebContext Context {
            get {
                IntPtr ret = webkit_web_view_get_context(Handle);
                return new WebKitWebContext(ret);
            }
        }
        #endregion

        /// <summary>
        /// All four RGBA components at 1 make opaque white. The struct is marshalled into newly
        /// allocated memory before being passed.
        /// </summary>
        public void SetWhiteBackgroundColor()
        {
            IntPtr gdkRGBA = Marshaller.StructureToPtrAlloc(new Gdk.RGBA() { Red = 1, Blue = 1, Green = 1, Alpha = 1 });
            webkit_web_view_set_background_color(Raw, gdkRGBA);
        }

        public void StopLoading()
        {
            webkit_web_view_stop_loading(Handle);
        }

        /// <summary>
        /// The GUID is registered before the script starts, so the callback can always find it. The
        /// awaited task completes only when JavascriptCallback handles this run.
        /// </summary>
        public async Task<string> ExecuteJavascriptWithResult(string script)
        {
            TaskCompletionSource<string> taskCompletionCallback = new TaskCompletionSource<string>();
            string guidStr = Guid.NewGuid().ToString();
            _javascriptTaskCompletionSources.Add(guidStr, taskCompletionCallback);
            ExecuteJavascript(script, guidStr);
            return await taskCompletionCallback.Task;
        }

        /// <summary>
        /// Runs without a GUID, so the callback finds no entry and the result is discarded.
        /// </summary>
        public void ExecuteJavascript(string script)
        {
            ExecuteJavascript(script, null);
        }

        /// <summary>
        /// PersistUntilCalled keeps the managed callback alive until the native side invokes it.
        /// The script copy is freed once the call returns. The GUID copy travels as user data.
        /// </summary>
        private void ExecuteJavascript(string script, string guid)
        {
            var callback = new AsyncReadyCallbackWrapper(JavascriptCallback);
            callback.PersistUntilCalled();
            IntPtr script_as_native = Marshaller.StringToPtrGStrdup(script);
            IntPtr guidAsNative = guid == null ? IntPtr.Zero : Marshaller.StringToPtrGStrdup(guid);
            webkit_web_view_run_javascript(Raw, script_as_native, IntPtr.Zero, callback.NativeDelegate, guidAsNative);
            Marshaller.Free(script_as_native);
        }

        private void JavascriptCallback(GLib.Object sourceObject, IAsyncResult res)
        {
            IntPtr error = IntPtr.Zero;
            TaskCompletionSource<string> callback = null;

            // Reads the user data back as the GUID string. A zero pointer means no result was
            // requested.
            var callbackGuid = res.UserData == IntPtr.Zero ? null : Marshaller.Utf8PtrToString(res.UserData);

            // An unknown or missing GUID leaves callback null, so every completion below does
            // nothing.
            if (callbackGuid != null && _javascriptTaskCompletionSources.ContainsKey(callbackGuid))
            {
                callback = _javascriptTaskCompletionSources[callbackGuid];
                _javascriptTaskCompletionSources.Remove(callbackGuid);
            }


            var jsResult = webkit_web_view_run_javascript_finish(Raw, res.Handle, error);
            // A null result with no error completes the task with an empty string.
            if (jsResult == IntPtr.Zero)
            {
                if (error == IntPtr.Zero)
                {
                    callback?.SetResult(string.Empty);
                }
                else
                {
                    var gerror = new GException(error);
                    Log.Debug($"Error running javascript: code[{gerror.Code}] domain[{gerror.Domain} message{gerror.Message}]");
                    callback?.SetException(gerror);
                }
                return;
            }
            IntPtr value = webkit_javascript_result_get_js_value(jsResult);

            // Only string values produce a result; any other JavaScript type completes with an
            // empty string.
            if (jsc_value_is_string(value))
            {
                var returnedValue = Marshaller.Utf8PtrToString(jsc_value_to_string(value));

                // code to check for executing javascript error on thread
                IntPtr jsc_context = jsc_value_get_context(value);
                IntPtr exception = jsc_context_get_exception(jsc_context);

                // A pending exception on the value's context fails the task with that exception's
                // message instead of returning the string.
                if (exception != IntPtr.Zero)
                {
                    string exceptionMessage = Marshaller.Utf8PtrToString(jsc_exception_get_message(exception));
                    Log.Debug("Error running javascript: ", exceptionMessage);
                    callback?.SetException(new Exception("Error running Javascript with message: " + exceptionMessage));
                }
                else
                {

                    callback?.SetResult(returnedValue);
                }


            }
            else
            {
                callback?.SetResult(string.Empty);
            }

            // Releases the result after its value has been read. The early return happens only
            // when no result pointer exists.
            webkit_javascript_result_unref(jsResult);
        }

        /// <summary>
        /// The handler is subscribed before the name is registered. It runs once per message and
        /// ignores any value that is not a string.
        /// </summary>
        public void RegisterScriptMessageHandler(IWarpDriveAuthenticationPresenterInput presenter)
        {
            var userManager = new WebKitUserContentManager(webkit_web_view_get_user_content_manager(Handle));
            userManager.ScriptMessageReceivedEvent += delegate (IntPtr contentManager, IntPtr jsResult, IntPtr userData)
            {
                Log.Debug("received JavaScript message");
                var value = webkit_javascript_result_get_js_value(jsResult);
                if (jsc_value_is_string(value))
                {
                    var returnedValue = Marshaller.Utf8PtrToString(jsc_value_to_string(value));
                    Log.Debug("Url parsed: " + returnedValue);
                    presenter.HandleJSCallback(returnedValue);
                }
            };

            webkit_user_content_manager_register_script_message_handler(userManager.Handle, Marshaller.StringToPtrGStrdup(NATIVE_BRIDGE_NAME));
        }

        #region Events
        /// <summary>
        /// Each event maps to the GLib signal of the same name, and its args type is used to
        /// marshal the signal's arguments.
        /// </summary>
        [GLib.Signal("load-changed")]
        public event WebKitLoadChangedEventHandler LoadChangedEvent {
            add {
                this.AddSignalHandler("load-changed", value, typeof(WebKitLoadChangedEventArgs));
            }
            remove {
                this.RemoveSignalHandler("load-changed", value);
            }
        }

        [GLib.Signal("submit-form")]
        public event SubmitFormEventHandler SubmitFormEvent {
            add {
                this.AddSignalHandler("submit-form", value, typeof(SubmitFormEventArgs));
            }
            remove {
                this.RemoveSignalHandler("submit-form", value);
            }
        }
        [GLib.Signal("decide-policy")]
        public event DecidePolicyEventHandler DecidePolicyEvent {
            add {
                this.AddSignalHandler("decide-policy", value, typeof(DecidePolicyEventArgs));
            }
            remove {
                this.RemoveSignalHandler("decide-policy", value);
            }
        }
        [GLib.Signal("context-menu")]
        public event ContextMenuEventHandler ContextMenuEvent {
            add {
                this.AddSignalHandler("context-menu", value, typeof(ContextMenuEventArgs));
            }
            remove {
                this.RemoveSignalHandler("context-menu", value);
            }
        }
        [GLib.Signal("resource-load-started")]
        public event ResourceLoadStartedEventHandler ResourceLoadStartedEvent {
            add {
                this.AddSignalHandler("resource-load-started", value, typeof(ResourceLoadStartedEventArgs));
            }
            remove {
                this.RemoveSignalHandler("resource-load-started", value);
            }
        }
        [GLib.Signal("web-process-terminated")]
        public event WebProcessTerminatedEventHandler WebProcessTerminatedEvent {
            add {
                this.AddSignalHandler("web-process-terminated", value, typeof(WebProcessTerminatedEventArgs));
            }
            remove {
                this.RemoveSignalHandler("web-process-terminated", value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Reason is read from the first signal argument.
    /// </summary>
    public class WebProcessTerminatedEventArgs : GLib.SignalArgs
    {
        public WebProcessTerminatedEventReasonEnum Reason
        {
            get
            {
                return (WebProcessTerminatedEventReasonEnum)Args[0];
            }
        }
    }
}
