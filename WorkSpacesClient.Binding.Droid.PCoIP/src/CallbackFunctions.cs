/*
 * Declares a delegate type that unmanaged code can call through a function pointer.
 */
using System;
using System.Runtime.InteropServices;


/// <summary>
/// Cdecl must match the native caller's convention, or the stack becomes unbalanced.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_connection_callback(ePCOIP_CLIENT_CONNECT_STATE state, ePCOIP_DISCONNECT_CAUSE cause, IntPtr user_arg);
