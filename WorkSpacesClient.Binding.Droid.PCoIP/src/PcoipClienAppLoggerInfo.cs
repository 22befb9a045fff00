/*
 * PcoipClienAppLoggerInfo configures native logging with an application name, a PCoIPEventLevel, a
 * native callback pointer and an opaque user_arg pointer. The callback's type name describes a
 * function taking a const PcoipClienLogInfo pointer and a void pointer. As with the other
 * wrappers, each property call goes to PcoipCoreWrapperPINVOKE, and the ownership flag decides
 * whether Dispose frees the native record.
 */
using System;
using System.Runtime.InteropServices;

public class PcoipClienAppLoggerInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PcoipClienAppLoggerInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PcoipClienAppLoggerInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PcoipClienAppLoggerInfo obj) {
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

  ~PcoipClienAppLoggerInfo() {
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
          PcoipCoreWrapperPINVOKE.delete_PcoipClienAppLoggerInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string app_name {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_app_name_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_app_name_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPEventLevel level {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_level_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPEventLevel ret = (PCoIPEventLevel)PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_level_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns null when the native pointer is zero. Otherwise it returns a borrowing
  /// wrapper (ownership false), so disposing that wrapper never frees the function. Setting null
  /// stores a zero pointer, via getCPtr.
  /// </summary>
  public SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void callback {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_callback_set(swigCPtr, SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_callback_get(swigCPtr);
      SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_q_const__PcoipClienLogInfo_p_void__void(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The pointer passes through as a raw IntPtr with no ownership, and the managed side keeps
  /// nothing it points to alive.
  /// </summary>
  public IntPtr user_arg {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_user_arg_set(swigCPtr, value);
    } 
    get {
      IntPtr ret = PcoipCoreWrapperPINVOKE.PcoipClienAppLoggerInfo_user_arg_get(swigCPtr);
      return ret;
    } 
  }

  public PcoipClienAppLoggerInfo() : this(PcoipCoreWrapperPINVOKE.new_PcoipClienAppLoggerInfo(), true) {
  }

}
