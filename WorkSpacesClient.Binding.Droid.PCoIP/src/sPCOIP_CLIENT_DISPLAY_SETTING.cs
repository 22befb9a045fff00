/*
 * Wraps one native display setting and exposes its topology member as a second wrapper. Disposal
 * frees the record only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native display setting record (one display of a topology request); arrays of it come from new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY.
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

  /// <summary>
  /// The setter passes the value's native pointer, or IntPtr.Zero for null. The getter wraps the
  /// returned pointer with ownership false, so disposing the returned object never frees memory
  /// that belongs to this setting; a zero pointer gives null.
  /// </summary>
  public sPCOIP_CLIENT_DISPLAY_TOPOLOGY topology {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_topology_set(swigCPtr, sPCOIP_CLIENT_DISPLAY_TOPOLOGY.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_topology_get(swigCPtr);
      sPCOIP_CLIENT_DISPLAY_TOPOLOGY ret = (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_DISPLAY_TOPOLOGY(cPtr, false);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_DISPLAY_SETTING() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_DISPLAY_SETTING(), true) {
  }

}
