// SWIG-style proxy classes of the macOS PCoIP binding that no part of the first commit holds in
// this SWIG version (002 holds the others). Only the members the wrapper and the macOS adapter use.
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

/// <summary>
/// One display of a topology request; arrays of them come from new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY.
/// </summary>
public class sPCOIP_CLIENT_DISPLAY_SETTING : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_DISPLAY_SETTING(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_DISPLAY_SETTING obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sPCOIP_CLIENT_DISPLAY_SETTING() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_DISPLAY_SETTING(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public sPCOIP_CLIENT_DISPLAY_TOPOLOGY topology {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_topology_set(swigCPtr, sPCOIP_CLIENT_DISPLAY_TOPOLOGY.getCPtr(value));
    }
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_topology_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_DISPLAY_TOPOLOGY(cPtr, false);
    }
  }

  public sPCOIP_CLIENT_DISPLAY_SETTING() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_DISPLAY_SETTING(), true) {
  }
}

/// <summary>
/// Alternative connection targets; valid 0 means none are given.
/// </summary>
public class sPCOIP_CLIENT_ALT_TARGETS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_ALT_TARGETS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_ALT_TARGETS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sPCOIP_CLIENT_ALT_TARGETS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_ALT_TARGETS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_valid_set(swigCPtr, value);
    }
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_valid_get(swigCPtr);
    }
  }

  public uint num_alt_targets {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_set(swigCPtr, value);
    }
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_get(swigCPtr);
    }
  }

  public sPCOIP_CLIENT_ALT_TARGETS() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_ALT_TARGETS(), true) {
  }
}

/// <summary>
/// A mouse event handed to pcoip_client_mouse_send.
/// </summary>
public class PCoIPMouseEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PCoIPMouseEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PCoIPMouseEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PCoIPMouseEvent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_PCoIPMouseEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PCoIPMouseEvent() : this(PcoipCoreWrapperPINVOKE.new_PCoIPMouseEvent(), true) {
  }
}
