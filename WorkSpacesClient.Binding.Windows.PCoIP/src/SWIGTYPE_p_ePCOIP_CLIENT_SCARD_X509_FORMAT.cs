/*
 * Keeps an opaque native pointer for passing to native calls.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The parameterless form yields a wrapper whose handle is zero with no owning object, the same
  /// value getCPtr returns for null.
  /// </summary>
  public SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
