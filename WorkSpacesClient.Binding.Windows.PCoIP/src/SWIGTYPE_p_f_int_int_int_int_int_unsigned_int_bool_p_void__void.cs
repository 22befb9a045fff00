/*
 * Wraps an opaque native pointer in a HandleRef so it can be kept on the managed side and passed
 * back to native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Builds an empty wrapper: zero handle and no owning object, matching what getCPtr returns for
  /// null.
  /// </summary>
  public SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
