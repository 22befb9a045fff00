// SWIG-style proxy classes of the macOS PCoIP binding that no part of the first commit holds in
// this SWIG version (002 and 014 hold the others).
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native result code of the core calls, returned as an int and cast here.
/// </summary>
public enum SWIGTYPE_PCoIPCoreError {
  PCoIPCoreSuccess = 0,
  PCoIPCoreLicenseUnavailable = 1,
  PCoIPCoreInvalidUsbAuthorizationList = 2,
  PCoIPCoreInvalidArgument = 3,
  PCoIPCoreNotInitialized = 4,
  PCoIPCoreFipsSelfTestFailed = 5,
  PCoIPCoreFailed = -500
}

/// <summary>
/// Opaque pointer to a native touch-point array; it never owns the memory.
/// </summary>
public class SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Opaque pointer to a native touch-option array; it never owns the memory.
/// </summary>
public class SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
