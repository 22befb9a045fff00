/*
 * Wraps one native display-topology record in a managed object that holds its address in a
 * HandleRef and a flag saying whether this object must free it. The parameterless constructor asks
 * the native side to allocate a record and takes ownership of it. The pointer constructor adopts
 * an existing address, either owned or borrowed. Each property reads or writes one native field
 * through PcoipCoreWrapperPINVOKE, so nothing is cached here. Dispose, the finalizer and
 * swigRelease all lead into Dispose(bool), which deletes the record only while ownership is held
 * and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class sPCOIP_CLIENT_DISPLAY_TOPOLOGY : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this object must call the native delete. It is cleared before deletion or on
  /// release, so the record is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_DISPLAY_TOPOLOGY(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_DISPLAY_TOPOLOGY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native address to a new owner. The HandleRef is copied out first, then ownership is
  /// dropped, so the Dispose call only zeroes this wrapper and does not delete the record. It
  /// throws when the wrapper was only borrowing.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_DISPLAY_TOPOLOGY obj) {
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

  ~sPCOIP_CLIENT_DISPLAY_TOPOLOGY() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, so repeated calls do
      // nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_DISPLAY_TOPOLOGY(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_get(swigCPtr);
      return ret;
    } 
  }

  public int y {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_get(swigCPtr);
      return ret;
    } 
  }

  public int w {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_get(swigCPtr);
      return ret;
    } 
  }

  public int h {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The value crosses as its int. The getter casts back without checking, so a number outside
  /// PCoIPClientDisplayRotation's members comes back as an unnamed enum value.
  /// </summary>
  public PCoIPClientDisplayRotation rotation {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientDisplayRotation ret = (PCoIPClientDisplayRotation)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_get(swigCPtr);
      return ret;
    } 
  }

  public int port {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and passes true, so this wrapper owns and later deletes it.
  /// </summary>
  public sPCOIP_CLIENT_DISPLAY_TOPOLOGY() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_DISPLAY_TOPOLOGY(), true) {
  }

}
