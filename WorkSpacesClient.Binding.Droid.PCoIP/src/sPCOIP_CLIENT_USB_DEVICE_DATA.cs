/*
 * Presents one native struct, whose fields include a handle, name, state, two flags and two ids,
 * as managed properties that read and write the native fields on every access. Structs allocated
 * by the parameterless constructor are deleted once on Dispose or finalization, borrowed ones are
 * only detached, and swigRelease moves ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public class sPCOIP_CLIENT_USB_DEVICE_DATA : IDisposable {
  /// <summary>
  /// Zeroed once disposed or released; HandleRef keeps this wrapper reachable for the duration of
  /// each P/Invoke call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers can see it; true means this wrapper is responsible for the
  /// native delete.
  /// </summary>
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_USB_DEVICE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_USB_DEVICE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owned wrapper: the handle is copied, the flag goes false, Dispose sees a non-zero
  /// handle but no ownership and just zeroes it, and the copy is returned with the struct still
  /// allocated.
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

  /// <summary>
  /// handle is a plain uint native field, separate from swigCPtr, the wrapper's own pointer.
  /// </summary>
  public uint handle {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_handle_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_handle_get(swigCPtr);
      return ret;
    } 
  }

  public string device_name {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_name_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_name_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses as an int; unknown native values come back as the raw number cast to the
  /// enum.
  /// </summary>
  public PCoIPClientUsbDeviceState device_state {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_state_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientUsbDeviceState ret = (PCoIPClientUsbDeviceState)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_device_state_get(swigCPtr);
      return ret;
    } 
  }

  public bool is_hid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_hid_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_hid_get(swigCPtr);
      return ret;
    } 
  }

  public bool is_auto_forward {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_auto_forward_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_is_auto_forward_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// pid and vid are 16-bit unsigned, so values range from 0 to 65535.
  /// </summary>
  public ushort pid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_pid_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_pid_get(swigCPtr);
      return ret;
    } 
  }

  public ushort vid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_vid_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_USB_DEVICE_DATA_vid_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_USB_DEVICE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_USB_DEVICE_DATA(), true) {
  }

}
