/*
 * PcoipClientInitData gathers client settings into one native record. They are feature flags, a
 * USB list file name, an app data directory, a licence server URL, a model id, a vendor token with
 * its size, proxy host and port, activation codes with their count, and two nested records for
 * authentication and logging. Scalar and string properties read or write the native fields on each
 * call. The nested getters return borrowing wrappers that never free native data. Their setters
 * accept a wrapper or null and pass its handle along.
 */
using System;
using System.Runtime.InteropServices;

public class PcoipClientInitData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PcoipClientInitData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PcoipClientInitData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(PcoipClientInitData obj) {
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

  ~PcoipClientInitData() {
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
          PcoipCoreWrapperPINVOKE.delete_PcoipClientInitData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint feature_flags {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_feature_flags_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_feature_flags_get(swigCPtr);
      return ret;
    } 
  }

  public string usb_whiteblack_list_filename {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_usb_whiteblack_list_filename_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_usb_whiteblack_list_filename_get(swigCPtr);
      return ret;
    } 
  }

  public string appDataDirectoryPath {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_appDataDirectoryPath_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_appDataDirectoryPath_get(swigCPtr);
      return ret;
    } 
  }

  public string licServerURL {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_licServerURL_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_licServerURL_get(swigCPtr);
      return ret;
    } 
  }

  public string modelId {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_modelId_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_modelId_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// vendorTokenSize is a separate native field. Setting vendorToken does not update it, so callers
  /// keep the two consistent themselves.
  /// </summary>
  public uint vendorTokenSize {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_vendorTokenSize_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_vendorTokenSize_get(swigCPtr);
      return ret;
    } 
  }

  public string vendorToken {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_vendorToken_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_vendorToken_get(swigCPtr);
      return ret;
    } 
  }

  public string proxyServer {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyServer_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyServer_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A ushort limits the port to 0..65535, so a larger int value must be range-checked before the
  /// cast.
  /// </summary>
  public ushort proxyPort {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyPort_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// This count is likewise independent of activationCodes: it is not derived from the array, and
  /// setting one leaves the other unchanged.
  /// </summary>
  public uint numberOfActivationCodes {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_numberOfActivationCodes_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_numberOfActivationCodes_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// activationCodes is an opaque char** wrapper. The getter borrows it (ownership false) and
  /// returns null for a zero pointer, and the setter sends a zero pointer when given null.
  /// </summary>
  public SWIGTYPE_p_p_char activationCodes {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_activationCodes_set(swigCPtr, SWIGTYPE_p_p_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_activationCodes_get(swigCPtr);
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the native pointer without ownership, so disposing the result only clears
  /// that wrapper's handle. A zero pointer gives null rather than an empty wrapper.
  /// </summary>
  public PcoipClientAuthenticationData authenticationData {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_authenticationData_set(swigCPtr, PcoipClientAuthenticationData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_authenticationData_get(swigCPtr);
      PcoipClientAuthenticationData ret = (cPtr == IntPtr.Zero) ? null : new PcoipClientAuthenticationData(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// This follows the same borrowing pattern as authenticationData. A non-null result is a new
  /// wrapper on every get, so two reads give distinct objects over one native pointer.
  /// </summary>
  public PcoipClienAppLoggerInfo appLoggerInfo {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_appLoggerInfo_set(swigCPtr, PcoipClienAppLoggerInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_appLoggerInfo_get(swigCPtr);
      PcoipClienAppLoggerInfo ret = (cPtr == IntPtr.Zero) ? null : new PcoipClienAppLoggerInfo(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a fresh native record, which Dispose or the finalizer later deletes.
  /// </summary>
  public PcoipClientInitData() : this(PcoipCoreWrapperPINVOKE.new_PcoipClientInitData(), true) {
  }

}
