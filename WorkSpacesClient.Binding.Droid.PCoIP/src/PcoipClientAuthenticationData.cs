/*
 * PcoipClientAuthenticationData holds two file paths in a native record, one for a client
 * certificate and one for a client private key. The paths are strings stored and read through
 * PcoipCoreWrapperPINVOKE, and this wrapper neither opens nor checks the files.
 * PcoipClientInitData exposes a record of this type through its authenticationData property.
 */
using System;
using System.Runtime.InteropServices;

public class PcoipClientAuthenticationData : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PcoipClientAuthenticationData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PcoipClientAuthenticationData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException for a borrowed wrapper, such as the one returned by
  /// PcoipClientInitData.authenticationData, because that wrapper is created with ownership false.
  /// </summary>
  public static HandleRef swigRelease(PcoipClientAuthenticationData obj) {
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

  ~PcoipClientAuthenticationData() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Once this runs the handle is zero, so any later property call passes a zero pointer to
  /// PcoipCoreWrapperPINVOKE.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_PcoipClientAuthenticationData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string clientCertificatePath {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientAuthenticationData_clientCertificatePath_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientAuthenticationData_clientCertificatePath_get(swigCPtr);
      return ret;
    } 
  }

  public string clientPrivateKeyPath {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientAuthenticationData_clientPrivateKeyPath_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.PcoipClientAuthenticationData_clientPrivateKeyPath_get(swigCPtr);
      return ret;
    } 
  }

  public PcoipClientAuthenticationData() : this(PcoipCoreWrapperPINVOKE.new_PcoipClientAuthenticationData(), true) {
  }

}
