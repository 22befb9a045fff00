/*
 * Wraps one native log record (time, category, level, result code, session id and message) with
 * properties that read and write the native fields directly. It uses the same owning-handle and
 * dispose pattern as the other wrappers. A wrapper built from a raw pointer deletes the native
 * record only if it was constructed with cMemoryOwn true.
 */
namespace PCoIP.Core {
using System;
using System.Runtime.InteropServices;

public class PcoipClienLogInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. A wrapper around a record owned elsewhere must pass false
  /// so that Dispose does not delete it.
  /// </summary>
  protected bool swigCMemOwn;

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
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs at most once, because the flag is cleared first and the handle is zeroed
          // afterwards.
          PcoipCoreWrapperPINVOKE.delete_PcoipClienLogInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public long time {
    set {
      // The value crosses to native code as a 64-bit long; no unit or epoch conversion is applied
      // here.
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
      // The raw int from native code is cast without checking, so an unnamed level value comes
      // back as an unnamed enum value rather than as an error.
      PCoIPEventLevel ret = (PCoIPEventLevel)PcoipCoreWrapperPINVOKE.PcoipClienLogInfo_level_get(swigCPtr);
      return ret;
    } 
  }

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
}
