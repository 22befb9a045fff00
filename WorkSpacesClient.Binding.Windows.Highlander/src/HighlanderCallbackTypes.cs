/*
 * Declares the delegate types through which native code calls back into managed code, covering
 * audio, video, connection, image, cursor and plugin events. Every declaration uses the cdecl
 * convention, so the native caller cleans up the arguments. A delegate passed to native code must
 * stay referenced from managed code while native code may still call it, or the garbage collector
 * can reclaim it.
 */
using System;
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_AudioDataCallback(IntPtr data, int numberOfChars);

/// <summary>
/// With no MarshalAs attribute, this bool return is marshaled as a four-byte Win32 BOOL.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_CGCLAcquireActuatedAudioInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_CGCLAcquireActuatedVideoInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLConfirmAudioPropertiesCallback(IntPtr audioPropertiesPtr);

/// <summary>
/// The size comes as a pointer-sized integer: 4 bytes in a 32-bit process, 8 in a 64-bit one.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLConfirmVideoPropertiesArrayCallback(IntPtr videoPropertiesPtr, IntPtr size);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLConfirmVideoPropertiesCallback(IntPtr videoPropertiesPtr);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLProposeAudioPropertiesCallback(IntPtr audioPropertiesPtr);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLProposeVideoPropertiesArrayCallback(IntPtr videoPropertiesPtr, IntPtr size);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLProposeVideoPropertiesCallback(IntPtr videoPropertiesPtr);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLReleaseActuatedAudioInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLReleaseActuatedVideoInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLRescindActuatedAudioInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_CGCLRescindActuatedVideoInCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_ConnectionCallback();

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_DisconnectionCallback(int reasonCode);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_HostStateCallback(int reasonCode);

/// <summary>
/// The dirtyRectangles pointer and count match the parameters of
/// HighlanderMappers.DirtyRectanglesFromHighlander, which reads sixteen bytes per rectangle.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_ImageDeltaCallback(IntPtr data, int width, int height, IntPtr dirtyRectangles, int numberDirtyRectangles);

/// <summary>
/// Except for cursorId, these arguments line up with the parameters of
/// HighlanderCursorCallbackMapper.MapPointerToShapeDataHighlander.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_MouseIconChangedCallback(byte format, uint cursorId, IntPtr data, uint hotSpotX, uint hotSpotY, uint width, uint height, uint datasize);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_NetworkStateCallback(int reasonCode);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_NotificationCallback(IntPtr callback_data);

/// <summary>
/// The value argument arrives as a null-terminated ANSI string and is converted to a managed string
/// for the call.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_PluginConfigure(IntPtr thunk, int property_number, [MarshalAs(UnmanagedType.LPStr)] string value);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_PluginDeInit(IntPtr thunk);

/// <summary>
/// The I1 attribute returns a one-byte bool instead of the four-byte default; native code writes
/// into the StringBuilder's buffer, so its capacity limits what it can receive.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
[return: MarshalAs(UnmanagedType.I1)]
public delegate bool CsCallback_PluginEnumerate(IntPtr thunk, int property_number, int index, System.Text.StringBuilder value, out int vlength);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_PluginInbound(IntPtr thunk, IntPtr data, uint length);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate IntPtr CsCallback_PluginInit(IntPtr callbacks, byte channel_id);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_PluginLog(IntPtr callback_data, byte log_level, string log_msg);

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_PluginOutboundReliable(IntPtr callback_data, int channel_id, int length, IntPtr data);

/// <summary>
/// Differs from the reliable variant only by the sequence argument ahead of length.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_PluginOutboundUnreliable(IntPtr callback_data, int channel_id, int sequence, int length, IntPtr data);
