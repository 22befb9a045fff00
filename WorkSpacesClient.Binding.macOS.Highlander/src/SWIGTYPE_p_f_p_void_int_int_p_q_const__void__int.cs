/*
 * Opaque handle for the native function pointer behind PluginClientCallbacks.outbound_reliable,
 * carried between fields without being invoked.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
