/*
 * Wraps a native struct: each property goes through a P/Invoke getter or setter on every access,
 * and nothing is kept in managed fields besides the handle and the ownership flag. The
 * parameterless constructor allocates the struct and owns it. Dispose, or the finalizer if Dispose
 * was never called, deletes it only while swigCMemOwn is true. swigRelease clears that flag first,
 * so the native memory outlives the wrapper and passes to the caller.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class sPCOIP_CLIENT_USB_DEVICE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_USB_DEVICE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_USB_DEVICE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A wrapper that does not own its memory cannot hand it off, so this throws. Otherwise ownership
  /// is cleared before Dispose, so Dispose zeroes the handle without deleting and the returned
  /// handle still refers to live native memory.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_USB_DEVICE_DATA obj) {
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

  ~sPCOIP_CLIENT_USB_DEVICE_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking makes the zero check, the flag reset and the delete one step, so Dispose and the
    // finalizer cannot both delete the same struct.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_USB_DEVICE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint handle {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_handle_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_handle_get(swigCPtr);
    } 
  }

  public string device_name {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_name_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_name_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as its int value and is cast back on read, so a native value
  /// outside the enum's names still comes back as that number.
  /// </summary>
  public PCoIPClientUsbDeviceState device_state {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_state_set(swigCPtr, (int)value);
    } 
    get {
      return (PCoIPClientUsbDeviceState)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_state_get(swigCPtr);
    } 
  }

  public bool is_hid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_hid_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_hid_get(swigCPtr);
    } 
  }

  public bool is_auto_forward {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_auto_forward_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_auto_forward_get(swigCPtr);
    } 
  }

  public ushort pid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_pid_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_pid_get(swigCPtr);
    } 
  }

  public ushort vid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_vid_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_vid_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native struct and takes ownership, so this wrapper deletes it on Dispose or
  /// finalization unless swigRelease hands it off first.
  /// </summary>
  public sPCOIP_CLIENT_USB_DEVICE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_USB_DEVICE_DATA(), true) {
  }

}
