/*
 * Exposes one native struct to managed code: every property reads or writes a field through a
 * PcoipCoreWrapperPINVOKE accessor, so no value is cached on the managed side. The wrapper either
 * owns the struct, when made by the parameterless constructor, and deletes it on Dispose or
 * finalization, or borrows it and only drops its handle. swigRelease hands an owned struct to the
 * caller and leaves the wrapper empty.
 */
using System;
using System.Runtime.InteropServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public class sPCOIP_CLIENT_KBD_STATE_DATA : IDisposable {
  /// <summary>
  /// Native struct address paired with this wrapper; HandleRef keeps the wrapper from being
  /// collected while a P/Invoke call that takes it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native struct; it is cleared before a delete or a
  /// release, so this wrapper frees the struct at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_KBD_STATE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_KBD_STATE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out: for an owned wrapper it saves the handle, clears the flag so Dispose
  /// only zeroes the handle without deleting, and returns the saved handle; a borrowed wrapper
  /// throws ApplicationException, and null gives a zero handle.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_KBD_STATE_DATA obj) {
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

  ~sPCOIP_CLIENT_KBD_STATE_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops an explicit Dispose and the finalizer from both deleting, and the zero-handle
  /// check makes repeat calls no-ops. Example: an owned wrapper deletes once and zeroes its handle,
  /// and a second Dispose finds zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_KBD_STATE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte locks_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  public byte locale_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locale_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locale_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  public byte rate_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_rate_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_rate_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  public byte locks {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_get(swigCPtr);
      return ret;
    } 
  }

  public ushort language {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_language_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_language_get(swigCPtr);
      return ret;
    } 
  }

  public ushort layout {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_layout_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_layout_get(swigCPtr);
      return ret;
    } 
  }

  public ushort interval {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_interval_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_interval_get(swigCPtr);
      return ret;
    } 
  }

  public ushort delay {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_delay_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_delay_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native struct and marks it owned, so this wrapper's Dispose or finalizer
  /// deletes it.
  /// </summary>
  public sPCOIP_CLIENT_KBD_STATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_KBD_STATE_DATA(), true) {
  }

}
