/*
 * Carries an opaque native pointer as a HandleRef between native calls; this type offers no way to
 * read what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the stored handle just like getCPtr, since this wrapper never owns or frees native
  /// memory.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
