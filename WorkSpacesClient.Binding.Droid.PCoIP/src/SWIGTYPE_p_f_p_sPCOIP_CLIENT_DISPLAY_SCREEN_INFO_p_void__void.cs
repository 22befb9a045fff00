/*
 * Wraps an opaque native pointer in a HandleRef so it can be passed to P/Invoke calls. The class
 * owns nothing and has no Dispose, and its static helpers map a null wrapper to a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The parameterless form yields a zero handle with no owning object attached.
  /// </summary>
  public SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
