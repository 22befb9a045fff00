/*
 * Native cdecl callback signature that receives the source object, the result and user data as raw
 * pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Gtk.UseCases.Authenticate.WarpDriveAuthentication.GtkWebKitWebViewControl;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void AsyncReadyCallbackNative(IntPtr source_object, IntPtr res, IntPtr user_data);
