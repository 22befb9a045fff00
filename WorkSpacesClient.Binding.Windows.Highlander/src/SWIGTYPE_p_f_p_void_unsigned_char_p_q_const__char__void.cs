/*
 * Stores one native pointer inside a HandleRef and exposes it through getCPtr; ownership never
 * passes to this object.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates an empty wrapper whose handle is IntPtr.Zero.
  /// </summary>
  public SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Null and non-null inputs both succeed; nothing is released.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
