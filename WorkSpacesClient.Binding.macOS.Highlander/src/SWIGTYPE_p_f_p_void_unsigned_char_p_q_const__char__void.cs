/*
 * Opaque handle for the native function pointer kept in PluginClientCallbacks.log, carried as an
 * address that managed code does not call.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Holds a zero pointer until built from an address.
  /// </summary>
  public SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
