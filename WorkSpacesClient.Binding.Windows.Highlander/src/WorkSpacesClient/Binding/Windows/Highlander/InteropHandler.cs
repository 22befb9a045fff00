/*
 * Declares cdecl delegate types that native code can invoke as function pointers into managed
 * code, for plugin start and stop, resize, screen delta and screen layout changes.
 */
using System;
using System.Runtime.InteropServices;

namespace WorkSpacesClient.Binding.Windows.Highlander;

/// <summary>
/// A delegate passed to native code must stay referenced while native code may call it, or the
/// garbage collector can reclaim it.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_PluginStart(IntPtr thunk);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate bool CsCallback_PluginStop(IntPtr thunk);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_ResizeCallback(int width, int height);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_ScreenDeltaCallback(uint screen_index, IntPtr frame_buffer, IntPtr dirty_rects,
uint num_dirty_rects);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_ScreenLayoutChangedCallback(IntPtr screenLayout, IntPtr customBuffers);
