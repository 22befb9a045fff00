/*
 * Keeps an opaque native pointer for handing back to native calls, with no accessors and no
 * cleanup of its own.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument gives a zero handle, so callers can pass null where the native side accepts a
  /// null pointer.
  /// </summary>
  public static HandleRef getCPtr(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
