/*
 * Opaque handle for the native function pointer kept in Plugin.inbound; it only carries the
 * address and has no way to call it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored and nothing is freed.
  /// </summary>
  public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
