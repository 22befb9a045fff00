/*
 * Wraps a native struct holding an option id and a uint value; both properties go straight to
 * native accessors. Owned structs are deleted once on Dispose or finalization, while borrowed
 * ones, such as those returned by a touch point's options getter, are only detached.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_TOUCH_OPTION : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_TOUCH_OPTION(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_TOUCH_OPTION obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes an owned struct out by clearing the flag before Dispose, so the returned handle still
  /// points at live memory; borrowed wrappers throw.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_TOUCH_OPTION obj) {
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

  ~sPCOIP_CLIENT_TOUCH_OPTION() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_OPTION(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Stored natively as an int; the enum cast keeps unknown numbers rather than rejecting them.
  /// </summary>
  public PCoIPClientTouchOption id {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_id_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientTouchOption ret = (PCoIPClientTouchOption)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_id_get(swigCPtr);
      return ret;
    } 
  }

  public uint value {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_value_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_value_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owned allocation, freed by this wrapper unless released first.
  /// </summary>
  public sPCOIP_CLIENT_TOUCH_OPTION() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_OPTION(), true) {
  }

}
