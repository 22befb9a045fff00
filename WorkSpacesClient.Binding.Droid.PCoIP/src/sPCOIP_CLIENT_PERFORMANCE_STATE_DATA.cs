/*
 * Maps one native struct holding a size and three status summaries onto managed properties, each a
 * direct native get or set with nothing cached. Owned instances delete the struct once on Dispose
 * or finalization, borrowed ones only forget the handle, and swigRelease passes an owned struct on
 * without deleting it.
 */
using System;
using System.Runtime.InteropServices;

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public class sPCOIP_CLIENT_PERFORMANCE_STATE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_PERFORMANCE_STATE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the handle for the caller to own: ownership is cleared before Dispose so the native
  /// struct survives, and the wrapper is left holding a zero handle; calling it on a borrowed
  /// wrapper throws.
  /// </summary>
  public static HandleRef swigRelease(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA obj) {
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

  ~sPCOIP_CLIENT_PERFORMANCE_STATE_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Explicit Dispose and the finalizer take the same path here: under the lock, delete only when
  /// owned, then zero the handle so later calls skip everything.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint size {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The native field travels as an int; casting to the enum does not validate, so a native value
  /// with no matching PCoIPClientPerformanceStatus member comes back as that raw number.
  /// </summary>
  public PCoIPClientPerformanceStatus summary {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientPerformanceStatus ret = (PCoIPClientPerformanceStatus)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPClientPerformanceStatus rtt_summary {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientPerformanceStatus ret = (PCoIPClientPerformanceStatus)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPClientPerformanceStatus packet_loss_summary {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientPerformanceStatus ret = (PCoIPClientPerformanceStatus)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Owned allocation: this wrapper frees the new native struct unless swigRelease passes it on
  /// first.
  /// </summary>
  public sPCOIP_CLIENT_PERFORMANCE_STATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA(), true) {
  }

}
