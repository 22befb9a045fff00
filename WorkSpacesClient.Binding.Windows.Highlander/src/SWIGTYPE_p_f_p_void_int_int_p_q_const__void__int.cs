/*
 * Keeps a native pointer in a HandleRef without owning it, so no member here deletes or reads the
 * target.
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
  /// Lets callers pass a null wrapper: the result is then a zero-pointer HandleRef.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
