/*
 * Wraps a native record holding one smart-card name string. Lifetime follows the owned-or-borrowed
 * pattern: the parameterless constructor allocates and owns the record, and disposal deletes only
 * owned memory.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_SCARD_NAME : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_SCARD_NAME(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_SCARD_NAME obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After this returns, the wrapper holds a zero handle and should not be used. The caller now
  /// owns the native record.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_SCARD_NAME obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~sPCOIP_CLIENT_SCARD_NAME() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_SCARD_NAME(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each get asks the native side for the current text; this class keeps no copy.
  /// </summary>
  public string name {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_NAME_name_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_NAME_name_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and marks it owned, so disposing this wrapper frees it.
  /// </summary>
  public sPCOIP_CLIENT_SCARD_NAME() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_SCARD_NAME(), true) {
  }

}
