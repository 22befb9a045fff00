/*
 * Wraps a native performance-state record: a size field and three status summaries typed as
 * PCoIPClientPerformanceStatus. Each property call goes into native code through
 * PcoipCoreWrapperPINVOKE, and the enums cross as ints. The wrapper tracks whether it owns the
 * record. Dispose(bool) deletes the record only in that case, then zeroes the handle so later
 * disposals do nothing.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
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
  /// Throws ApplicationException for a borrowing wrapper, since it has nothing to hand over. A null
  /// argument returns a zero handle instead of throwing.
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

  protected virtual void Dispose(bool disposing) {
    // The lock serializes Dispose(bool) calls on one instance, so two of them cannot both pass the
    // handle check and delete the record twice.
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

  /// <summary>
  /// Written and read as given; nothing here compares it with the record's actual size.
  /// </summary>
  public uint size {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPClientPerformanceStatus summary {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPClientPerformanceStatus ret = (PCoIPClientPerformanceStatus)PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// As with summary, the getter casts the native int straight to the enum, so undefined numbers
  /// pass through unchecked.
  /// </summary>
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

  public sPCOIP_CLIENT_PERFORMANCE_STATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA(), true) {
  }

}
