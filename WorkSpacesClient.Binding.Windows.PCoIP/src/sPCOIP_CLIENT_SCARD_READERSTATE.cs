/*
 * Wraps a native smart-card reader-state record: the reader name, an opaque user pointer, current
 * and event state words, and an atr buffer with its length. Scalar properties pass values straight
 * to the native fields. The atr property instead works with a pointer wrapper object. The record's
 * own lifetime follows the owned-or-borrowed rule enforced by Dispose(bool).
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_SCARD_READERSTATE : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_SCARD_READERSTATE(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_SCARD_READERSTATE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(sPCOIP_CLIENT_SCARD_READERSTATE obj) {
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

  ~sPCOIP_CLIENT_SCARD_READERSTATE() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_SCARD_READERSTATE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string reader_name {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_reader_name_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_reader_name_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored and returned as a raw address; this class neither reads nor frees what it points to.
  /// </summary>
  public IntPtr user_data {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_user_data_set(swigCPtr, value);
    } 
    get {
      IntPtr ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_user_data_get(swigCPtr);
      return ret;
    } 
  }

  public uint current_state {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_current_state_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_current_state_get(swigCPtr);
      return ret;
    } 
  }

  public uint event_state {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_event_state_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_event_state_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Kept separately from atr, and neither setter updates the other, so callers must keep the
  /// length and buffer consistent.
  /// </summary>
  public uint atr_length {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_atr_length_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_atr_length_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_unsigned_char atr {
    set {
      // Only the wrapper's handle is passed to native code; this class does not take ownership of
      // the buffer.
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_atr_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_SCARD_READERSTATE_atr_get(swigCPtr);
      // A zero address becomes null. Otherwise the result is built with its ownership argument
      // false, and each get creates a new wrapper object.
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a native record and takes ownership of it.
  /// </summary>
  public sPCOIP_CLIENT_SCARD_READERSTATE() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_SCARD_READERSTATE(), true) {
  }

}
