/*
 * uPCOIP_CLIENT_CURSOR_UPDATE_DATA describes one cursor update: an optional new shape, an int
 * visibility value, an optional location and a flag for drawing the cursor locally. The shape and
 * location are nested native records, exposed as borrowing wrappers of
 * sPCOIP_CLIENT_CURSOR_SHAPE_DATA and sPCOIP_CLIENT_CURSOR_LOCATION_DATA, with null standing for a
 * zero pointer. All other fields are read and written through PcoipCoreWrapperPINVOKE on each
 * access.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The layout attribute applies to this class's own managed fields, the handle and the ownership
/// flag. It does not apply to the native record that the properties reach.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class uPCOIP_CLIENT_CURSOR_UPDATE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public uPCOIP_CLIENT_CURSOR_UPDATE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(uPCOIP_CLIENT_CURSOR_UPDATE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(uPCOIP_CLIENT_CURSOR_UPDATE_DATA obj) {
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

  ~uPCOIP_CLIENT_CURSOR_UPDATE_DATA() {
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
          PcoipCoreWrapperPINVOKE.delete_uPCOIP_CLIENT_CURSOR_UPDATE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Null means a zero pointer in both directions: the setter sends a zero handle through getCPtr,
  /// and the getter returns null instead of wrapping zero.
  /// </summary>
  public sPCOIP_CLIENT_CURSOR_SHAPE_DATA p_new_shape {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_set(swigCPtr, sPCOIP_CLIENT_CURSOR_SHAPE_DATA.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_get(swigCPtr);
      sPCOIP_CLIENT_CURSOR_SHAPE_DATA ret = (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_CURSOR_SHAPE_DATA(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// This is kept as an int rather than a bool. The wrapper passes any value through, so nonzero
  /// values other than 1 reach native code unchanged.
  /// </summary>
  public int visible {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_CURSOR_LOCATION_DATA p_location {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_set(swigCPtr, sPCOIP_CLIENT_CURSOR_LOCATION_DATA.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_get(swigCPtr);
      // Like p_new_shape, this is a borrowing wrapper (ownership false), built anew on every get,
      // so disposing it never deletes the location record.
      sPCOIP_CLIENT_CURSOR_LOCATION_DATA ret = (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_CURSOR_LOCATION_DATA(cPtr, false);
      return ret;
    } 
  }

  public bool renderAsLocalCursor {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_get(swigCPtr);
      return ret;
    } 
  }

  public uPCOIP_CLIENT_CURSOR_UPDATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_uPCOIP_CLIENT_CURSOR_UPDATE_DATA(), true) {
  }

}
