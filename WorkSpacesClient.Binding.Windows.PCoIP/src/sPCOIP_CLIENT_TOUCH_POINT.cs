/*
 * Wraps a native struct: each property reads or writes the native field through a P/Invoke call on
 * every access, so no value is cached in managed memory. The swigCMemOwn flag decides who frees
 * the struct. The parameterless constructor allocates one and owns it; Dispose or the finalizer
 * deletes it at most once, and swigRelease hands the pointer to the caller while leaving the
 * native memory alive.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_TOUCH_POINT : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_TOUCH_POINT(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_TOUCH_POINT obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the memory. Clearing the flag before Dispose means Dispose
  /// only zeroes the handle and skips the delete, so the returned handle still points at live
  /// native memory that this wrapper no longer frees. The wrapper itself holds a zero handle
  /// afterwards.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_TOUCH_POINT obj) {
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

  ~sPCOIP_CLIENT_TOUCH_POINT() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the check and the delete one step, so an explicit Dispose racing the
    // finalizer deletes the struct at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_POINT(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint touch_id {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_touch_id_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_touch_id_get(swigCPtr);
    } 
  }

  public ushort x {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_x_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_x_get(swigCPtr);
    } 
  }

  public ushort y {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_y_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_y_get(swigCPtr);
    } 
  }

  public PCoIPClientTouchAction action {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_action_set(swigCPtr, (int)value);
    } 
    get {
      return (PCoIPClientTouchAction)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_action_get(swigCPtr);
    } 
  }

  public ushort num_options {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_num_options_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_num_options_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The getter wraps the returned pointer without ownership, so disposing that wrapper never
  /// deletes it; a zero pointer gives null. The setter passes a zero handle when value is null.
  /// </summary>
  public sPCOIP_CLIENT_TOUCH_OPTION options {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_options_set(swigCPtr, sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_options_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_TOUCH_OPTION(cPtr, false);
    } 
  }

  public sPCOIP_CLIENT_TOUCH_POINT() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_POINT(), true) {
  }

}
