/*
 * Maps a native struct for one touch point, with id, coordinates, action and options, to managed
 * properties that call native accessors on each access. The options property links it to
 * sPCOIP_CLIENT_TOUCH_OPTION: the getter wraps the native pointer without taking ownership, and
 * the setter passes another wrapper's handle in. An owned touch point deletes its struct once when
 * disposed or finalized.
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
  /// Returns the handle and leaves this wrapper empty without deleting, handing the struct to the
  /// receiver; throws for a borrowed wrapper.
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

  /// <summary>
  /// Runs under a lock; only an owned, non-zero handle reaches the native delete, and the handle is
  /// zeroed either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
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
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_touch_id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// x and y are 16-bit unsigned, so coordinates range from 0 to 65535.
  /// </summary>
  public ushort x {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_x_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_x_get(swigCPtr);
      return ret;
    } 
  }

  public ushort y {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_y_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_y_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPClientTouchAction action {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_action_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientTouchAction ret = (PCoIPClientTouchAction)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_action_get(swigCPtr);
      return ret;
    } 
  }

  public ushort num_options {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_num_options_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_num_options_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_TOUCH_OPTION options {
    set {
      // A null value becomes a zero handle through getCPtr, so native code receives a zero
      // pointer.
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_options_set(swigCPtr, sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(value));
    } 
    get {
      // A zero native pointer gives null; otherwise the wrapper is built with cMemoryOwn false, so
      // disposing it never deletes the option memory, and each get builds a new wrapper.
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_options_get(swigCPtr);
      sPCOIP_CLIENT_TOUCH_OPTION ret = (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_TOUCH_OPTION(cPtr, false);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_TOUCH_POINT() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_POINT(), true) {
  }

}
