/*
 * Declares the delegate signatures that native code calls back into, covering client
 * notifications, device and property negotiation, and plugin entry points, each marked cdecl so
 * unmanaged code can invoke a managed delegate passed to it as a function pointer. Every plugin
 * delegate except PluginInit takes a thunk pointer as its first argument. Any delegate instance
 * handed to native code must stay referenced from managed code for as long as native code may call
 * it, because the garbage collector does not track the native copy of the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

    // Client callbacks
    // Define traditional function pointers, equivalent to notification callbacks
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_NetworkStateCallback(int reasonCode);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_DisconnectionCallback(int reasonCode);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_ConnectionCallback();
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_HostStateCallback(int reasonCode);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_ResizeCallback(int width, int height);
        
    /// <summary>
    /// reasonCode arrives as an unmanaged pointer rather than an int, so a handler has to read what
    /// it points to through Marshal.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_NotificationCallback(System.IntPtr reasonCode);

    /// <summary>
    /// Arguments line up with HighlanderCursorCallbackMapper.MapPointerToShapeDataHighlander apart
    /// from cursorId; data holds datasize bytes, and a zero data pointer maps to a null shape
    /// there.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_MouseIconChangedCallback(byte format, uint cursorId, IntPtr data, uint hotSpotX, uint hotSpotY, uint width, uint height, uint datasize);

    /// <summary>
    /// dirtyRectangles is the buffer HighlanderMappers.DirtyRectanglesFromHighlander reads as
    /// numberDirtyRectangles consecutive groups of four ints.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_ImageDeltaCallback(IntPtr data, int width, int height, IntPtr dirtyRectangles, int numberDirtyRectangles);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_AudioDataCallback(IntPtr data, int numberOfChars);

    /// <summary>
    /// screenLayout is the kind of pointer HighlanderTopologyMapper.MapCgclScreenLayoutToTopologies
    /// walks: an array pointer at offset 0 and a uint count at offset 8.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_ScreenLayoutChangedCallback(IntPtr screenLayout, IntPtr customBuffers);


    /// <summary>
    /// num_dirty_rects is a uint, so passing it to DirtyRectanglesFromHighlander, which takes an
    /// int, needs a cast; frame_buffer can be wrapped as a non-owning CGCLFrameBuffer as
    /// HighlanderTopologyMapper does.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_ScreenDeltaCallback(uint screen_index, IntPtr frame_buffer, IntPtr dirty_rects, uint num_dirty_rects);

    /// <summary>
    /// The Acquire delegates return bool to the native caller, marshaled by default as a 4-byte
    /// value; the matching Rescind and Release delegates return nothing.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_CGCLAcquireActuatedVideoInCallback();
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLRescindActuatedVideoInCallback();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLReleaseActuatedVideoInCallback();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_CGCLAcquireActuatedAudioInCallback();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLRescindActuatedAudioInCallback();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLReleaseActuatedAudioInCallback();
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLProposeVideoPropertiesCallback(IntPtr videoPropertiesPtr);
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLConfirmVideoPropertiesCallback(IntPtr videoPropertiesPtr);

    /// <summary>
    /// The array variants add a size that travels as a pointer-sized integer alongside the
    /// properties pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLProposeVideoPropertiesArrayCallback(IntPtr videoPropertiesPtr, IntPtr size);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLConfirmVideoPropertiesArrayCallback(IntPtr videoPropertiesPtr, IntPtr size);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLProposeAudioPropertiesCallback(IntPtr audioPropertiesPtr);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_CGCLConfirmAudioPropertiesCallback(IntPtr audioPropertiesPtr);

    // Plugin callbacks
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate IntPtr CsCallback_PluginInit(
            /* const */ IntPtr callbacks,          // PluginClientCallbacks const *
            /* in */ byte /* uint32_t */ channel_id);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_PluginDeInit(
            /* in */ IntPtr thunk); // void *

    /// <summary>
    /// value is marshaled in as an ANSI C string, and the bool result goes back to native code as a
    /// 4-byte value by default.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_PluginConfigure(
        /* in */ IntPtr thunk, // void *
        /* in */ int property_number, // int
        /* in */ [In, MarshalAs(UnmanagedType.LPStr)] string value);    // const char *

    /// <summary>
    /// value comes in as a StringBuilder over the caller's char buffer and its contents are copied
    /// back when the delegate returns; vlength is reported separately through the out parameter.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_PluginEnumerate(
        /* in */ IntPtr thunk, // void *
        /* in */ int property_number,   // int
        /* in */ int /* uint32_t */ index,      // int
        /* in, out */ StringBuilder value,   // char *
        /* out */ out int /* uint32_t */ vlength);  // int *

    /// <summary>
    /// Start and Stop take only the thunk and report success as a bool.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_PluginStart(/* in */ IntPtr thunk); // void *

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool CsCallback_PluginStop(/* in */ IntPtr thunk);  // void *

    /// <summary>
    /// data points at length bytes; the delegate returns nothing, so it cannot report a failure
    /// back to native code.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_PluginInbound(
        /* in */ IntPtr thunk, // void *
        /* in */ IntPtr data, // const unsigned char *
        /* in */ uint /* uint32_t */ length);   // unsigned int

    /// <summary>
    /// log_msg has no MarshalAs attribute, so it uses the runtime's default string marshaling,
    /// unlike the explicit LPStr on PluginConfigure.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_PluginLog(
        /* in */ IntPtr thunk, // void *
        /* in */ byte /* uint8_t */ log_level,    // unsigned char
        /* in */ string log_msg);   // const char *

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_PluginOutboundReliable(
        /* in */ IntPtr thunk, // void *
        /* in */ int /* uint32_t */ channel_id, // int
        /* in */ int /* uint32_t */ length, // int
        /* in */ IntPtr data);  // const void *

    /// <summary>
    /// Same shape as the reliable form plus a sequence number between channel_id and length;
    /// argument order must match the native signature exactly, since marshaling is positional.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CsCallback_PluginOutboundUnreliable(
        /* in */ IntPtr thunk, // void *
        /* in */ int /* uint32_t */ channel_id, // int
        /* in */ int /* int32_t */ sequence,    // int
        /* in */ int /* uint32_t */ length, // int
        /* in */ IntPtr data);  // const void *
