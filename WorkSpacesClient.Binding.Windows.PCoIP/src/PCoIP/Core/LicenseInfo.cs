/*
 * Wraps a native license-information object behind a HandleRef. Its properties read and write the
 * native fields directly through PcoipCoreWrapperPINVOKE. The swigCMemOwn flag decides whether
 * Dispose deletes the native object: the parameterless constructor allocates and owns one, while
 * the pointer constructor owns it only when told to. swigRelease hands the pointer out and drops
 * ownership. Dispose zeroes the handle, so any later property access passes a zero pointer to
 * native code.
 */
namespace PCoIP.Core {
using System;
using System.Runtime.InteropServices;

public class LicenseInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion or
  /// hand-off, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  public LicenseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(LicenseInfo obj) {
    // A null wrapper maps to a zero pointer, so callers can pass null straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(LicenseInfo obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Ownership is cleared before Dispose, so Dispose only zeroes the handle and the returned
      // pointer stays alive for whoever receives it.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~LicenseInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serialises disposal on this instance. The disposing argument is not consulted, so the
    // finalizer and Dispose do the same work.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_LicenseInfo(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose a no-op, even for a wrapper that never owned
        // its pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PCoIPLicensingResult resultCode {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_resultCode_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPLicensingResult ret = (PCoIPLicensingResult)PcoipCoreWrapperPINVOKE.LicenseInfo_resultCode_get(swigCPtr);
      return ret;
    } 
  }

  public bool hasExpiry {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_hasExpiry_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.LicenseInfo_hasExpiry_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_time_t expiryTime {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_expiryTime_set(swigCPtr, SWIGTYPE_p_time_t.getCPtr(value));
      if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.LicenseInfo_expiryTime_get(swigCPtr);
      // The wrapper owns the pointer and is built even when the pointer is zero, so this getter
      // never returns null. Each read yields a new wrapper that deletes its pointer when disposed
      // or finalized.
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(cPtr, true);
      // Checked after the native call so that an error raised on the native side surfaces here as
      // a managed exception.
      if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_time_t finalExpiryTime {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_finalExpiryTime_set(swigCPtr, SWIGTYPE_p_time_t.getCPtr(value));
      if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.LicenseInfo_finalExpiryTime_get(swigCPtr);
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(cPtr, true);
      if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool isPerpetual {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_isPerpetual_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.LicenseInfo_isPerpetual_get(swigCPtr);
      return ret;
    } 
  }

  public bool hasUpgradeFeature {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_hasUpgradeFeature_set(swigCPtr, value);
    } 
    get {
      bool ret = PcoipCoreWrapperPINVOKE.LicenseInfo_hasUpgradeFeature_get(swigCPtr);
      return ret;
    } 
  }

  public PCoIPLicensingBackend backendType {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_backendType_set(swigCPtr, (int)value);
    } 
    get {
      PCoIPLicensingBackend ret = (PCoIPLicensingBackend)PcoipCoreWrapperPINVOKE.LicenseInfo_backendType_get(swigCPtr);
      return ret;
    } 
  }

  public LicenseInfo() : this(PcoipCoreWrapperPINVOKE.new_LicenseInfo(), true) {
  }

}
}
