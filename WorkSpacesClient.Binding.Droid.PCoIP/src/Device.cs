/*
 * Device exposes a native record with two 16-bit fields, vid and pid, to managed code. Each
 * property get or set calls straight into PcoipCoreWrapperPINVOKE, so the managed side caches no
 * value. A wrapper either owns its native object, which Dispose or the finalizer then deletes
 * once, or only borrows it. swigRelease hands ownership over to the caller.
 */
using System;
using System.Runtime.InteropServices;

public class Device : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Device(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing Device reaches native calls as a zero pointer.
  /// </summary>
  public static HandleRef getCPtr(Device obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Device obj) {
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

  ~Device() {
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
          PcoipCoreWrapperPINVOKE.delete_Device(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort vid {
    set {
      PcoipCoreWrapperPINVOKE.Device_vid_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.Device_vid_get(swigCPtr);
      return ret;
    } 
  }

  public ushort pid {
    set {
      PcoipCoreWrapperPINVOKE.Device_pid_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.Device_pid_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and takes ownership of it.
  /// </summary>
  public Device() : this(PcoipCoreWrapperPINVOKE.new_Device(), true) {
  }

}
