/*
 * Wraps an opaque native pointer so it can be stored in managed code and passed back to native
 * calls unchanged.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void(IntPtr cPtr, bool futureUse) {
    // The HandleRef keeps this wrapper reachable for the garbage collector while a native call
    // that receives it is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
