/*
 * LicenseInfo mirrors a native licensing record: a result code, expiry flags and times, a
 * perpetual flag, an upgrade flag and the backend kind. Every property reads or writes the native
 * field through PcoipCoreWrapperPINVOKE on each access. Enum fields cross the boundary as int. The
 * time fields travel as opaque SWIGTYPE_p_time_t wrappers, and their calls check for an exception
 * raised on the native side. An instance from the parameterless constructor owns its native record
 * until Dispose, the finalizer or swigRelease.
 */
using System;
using System.Runtime.InteropServices;

public class LicenseInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public LicenseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(LicenseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out by clearing the flag before Dispose, so the native record is not
  /// deleted, and then returns the old handle while this wrapper is left holding zero. Throws if
  /// this wrapper never owned the record, and returns a zero handle for null.
  /// </summary>
  public static HandleRef swigRelease(LicenseInfo obj) {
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

  ~LicenseInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The zero-handle check turns a repeated Dispose into a no-op, and delete runs only while the
  /// ownership flag is set, so each owned record is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_LicenseInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PCoIPLicensingResult resultCode {
    set {
      PcoipCoreWrapperPINVOKE.LicenseInfo_resultCode_set(swigCPtr, (int)value);
    } 
    get {
      // The int is cast without range checking, so an unknown native code appears as an undeclared
      // PCoIPLicensingResult value rather than an error.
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
      // Each get builds a new wrapper that owns the returned time value. The pending-exception
      // check runs after the native call, so an error on the native side surfaces here as a
      // managed throw.
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(PcoipCoreWrapperPINVOKE.LicenseInfo_expiryTime_get(swigCPtr), true);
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
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(PcoipCoreWrapperPINVOKE.LicenseInfo_finalExpiryTime_get(swigCPtr), true);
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
