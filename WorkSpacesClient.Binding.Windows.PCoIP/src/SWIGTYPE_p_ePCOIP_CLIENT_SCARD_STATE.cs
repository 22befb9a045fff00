/*
 * Passes an opaque native pointer through managed code as a HandleRef; the wrapper has no
 * accessors, no Dispose and no finalizer, so it never frees the native memory.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
