/*
 * Stores an opaque native pointer so it can be passed back to native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Release gives back the same handle as getCPtr; with no ownership flag or Dispose, the native
  /// memory is left untouched.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
