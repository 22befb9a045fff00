/*
 * Carries an opaque native pointer between native calls without exposing the value behind it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// No ownership is tracked here, so release returns the same handle as getCPtr and frees nothing.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
