/*
 * Wraps a raw native pointer for use as a typed argument; the object neither dereferences nor
 * releases what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument has no effect.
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

  /// <summary>
  /// Returns the held handle unchanged; no state changes, so the object stays usable afterwards.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
