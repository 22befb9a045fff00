/*
 * PCoIPMouseEvent holds one mouse input record in native memory: position x and y, a signed 16-bit
 * wheel value and a byte of button state. Properties read and write the native fields directly on
 * each access, so two wrappers over the same pointer see each other's changes. The parameterless
 * constructor allocates a record that this wrapper owns. The IntPtr constructor wraps an existing
 * record and owns it only if cMemoryOwn is true.
 */
using System;
using System.Runtime.InteropServices;

public class PCoIPMouseEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PCoIPMouseEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PCoIPMouseEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PCoIPMouseEvent obj) {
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

  ~PCoIPMouseEvent() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) serializes concurrent Dispose calls, so two threads cannot both pass the handle
  /// check and delete the record twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_PCoIPMouseEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_x_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_x_get(swigCPtr);
      return ret;
    } 
  }

  public int y {
    set {
      PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_y_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_y_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A short ranges from -32768 to 32767, so the caller must narrow a wider wheel delta before
  /// assigning it.
  /// </summary>
  public short wheel {
    set {
      PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_wheel_set(swigCPtr, value);
    } 
    get {
      short ret = PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_wheel_get(swigCPtr);
      return ret;
    } 
  }

  public byte buttons {
    set {
      PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_buttons_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.PCoIPMouseEvent_buttons_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPMouseEvent() : this(PcoipCoreWrapperPINVOKE.new_PCoIPMouseEvent(), true) {
  }

}
