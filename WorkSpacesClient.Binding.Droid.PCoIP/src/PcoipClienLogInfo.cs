/*
 * PcoipClienLogInfo carries one log entry: a 64-bit time, a category, a PCoIPEventLevel, an int
 * result code, a session id and the message text. All fields live in native memory, and each
 * property get or set goes through PcoipCoreWrapperPINVOKE. An instance built by the IntPtr
 * constructor with cMemoryOwn false only views a record held elsewhere. Disposing such an instance
 * just clears its handle.
 */
using System;
using System.Runtime.InteropServices;

public class PcoipClienLogInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native record. Pass false for a record this
  /// wrapper did not allocate, for example one received from native code.
  /// </summary>
  public PcoipClienLogInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PcoipClienLogInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PcoipClienLogInfo obj) {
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

  ~PcoipClienLogInfo() {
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
          PcoipCoreWrapperPINVOKE.delete_PcoipClienLogInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This code applies no unit or epoch conversion; the long passes through unchanged both ways.
  /// </summary>
  public long time {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_time_set(swigCPtr, value);
    } 
    get {
      long ret = PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_time_get(swigCPtr);
      return ret;
    } 
  }

  public string category {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_category_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_category_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPEventLevel level {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_level_set(swigCPtr, (int)value);
    } 
    get {
      // The int is cast without validation, so an out-of-range native level yields an undeclared
      // PCoIPEventLevel value instead of throwing.
      PCoIPEventLevel ret = (PCoIPEventLevel)PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_level_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The result code is a plain int and carries no enum type here, so callers interpret its values
  /// themselves.
  /// </summary>
  public int rcode {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_rcode_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_rcode_get(swigCPtr);
      return ret;
    } 
  }

  public string sessionId {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_sessionId_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_sessionId_get(swigCPtr);
      return ret;
    } 
  }

  public string msg {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_msg_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_msg_get(swigCPtr);
      return ret;
    } 
  }

  public PcoipClienLogInfo() : this(PcoipCoreWrapperPINVOKE.new_PcoipClienLogInfo(), true) {
  }

}
