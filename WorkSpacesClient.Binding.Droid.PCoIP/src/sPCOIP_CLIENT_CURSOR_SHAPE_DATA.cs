/*
 * Holds a native cursor shape record and frees it, when owned, on Dispose or in the finalizer,
 * whichever comes first. getCPtr hands native calls the raw pointer and gives IntPtr.Zero for a
 * null wrapper.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native cursor shape record (see PCoIPCursorCallbackMapper.MapPointerToShapeData for its layout).
/// </summary>
public class sPCOIP_CLIENT_CURSOR_SHAPE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// A wrapper made with cMemoryOwn false never frees the record; freeing stays with whoever owns
  /// it.
  /// </summary>
  public sPCOIP_CLIENT_CURSOR_SHAPE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_CURSOR_SHAPE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sPCOIP_CLIENT_CURSOR_SHAPE_DATA() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_CURSOR_SHAPE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public sPCOIP_CLIENT_CURSOR_SHAPE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_CURSOR_SHAPE_DATA(), true) {
  }

}
