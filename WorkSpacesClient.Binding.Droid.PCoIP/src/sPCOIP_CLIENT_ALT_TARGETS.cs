/*
 * Keeps a native alternative-targets record behind a HandleRef, and its valid and num_alt_targets
 * properties read and write the fields directly in native memory. The adapter's object initializer
 * uses the parameterless constructor, so each connect attempt allocates one owned record and sets
 * both fields to zero in it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps the native list of alternative connection targets handed to pcoip_client_connect.
/// </summary>
public class sPCOIP_CLIENT_ALT_TARGETS : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_ALT_TARGETS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_ALT_TARGETS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~sPCOIP_CLIENT_ALT_TARGETS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees the native record only if this wrapper owns it, and only once: the flag and handle are
  /// cleared under the lock, so Dispose and the finalizer cannot both free it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_ALT_TARGETS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_valid_set(swigCPtr, value);
    } 
    get {
      int ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_valid_get(swigCPtr);
      return ret;
    } 
  }

  public uint num_alt_targets {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_ALT_TARGETS() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_ALT_TARGETS(), true) {
  }

}
