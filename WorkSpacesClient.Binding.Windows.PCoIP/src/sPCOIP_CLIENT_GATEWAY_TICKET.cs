/*
 * Wraps a native gateway-ticket record and exposes its validity field and three text fields as
 * properties that read and write the native fields through PcoipCoreWrapperPINVOKE. The object
 * either owns the record, when built by the parameterless constructor or with cMemoryOwn true, or
 * only views memory owned elsewhere. Only an owning wrapper deletes the record during disposal.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_GATEWAY_TICKET : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_GATEWAY_TICKET(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass an absent ticket to native code
  /// without a separate check.
  /// </summary>
  public static HandleRef getCPtr(sPCOIP_CLIENT_GATEWAY_TICKET obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(sPCOIP_CLIENT_GATEWAY_TICKET obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Ownership is already cleared, so this call only zeroes the handle and suppresses
      // finalization. The record stays alive for whoever receives ptr.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~sPCOIP_CLIENT_GATEWAY_TICKET() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_GATEWAY_TICKET(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This is an int, not a bool, so the getter returns whatever number the native field holds.
  /// </summary>
  public int valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_valid_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_valid_get(swigCPtr);
      return ret;
    } 
  }

  public string data {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_data_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_data_get(swigCPtr);
      return ret;
    } 
  }

  public string create_time {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_create_time_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_create_time_get(swigCPtr);
      return ret;
    } 
  }

  public string expiry_time {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_GATEWAY_TICKET() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_GATEWAY_TICKET(), true) {
  }

}
