/*
 * Wraps a native pair of client certificate and private key paths with string properties that read
 * and write the native fields. It frees the native object on Dispose when this wrapper owns it.
 */
namespace PCoIP.Core {
using System;
using System.Runtime.InteropServices;

public class PcoipClientAuthenticationData : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Instances returned by PcoipClientInitData.authenticationData are built with this set to false,
  /// so disposing them leaves the native data in place.
  /// </summary>
  protected bool swigCMemOwn;

  public PcoipClientAuthenticationData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PcoipClientAuthenticationData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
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
      // The path string is only passed to native code here; nothing checks that it exists or is
      // non-empty.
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

  /// <summary>
  /// Allocates a fresh native object and takes ownership, so this wrapper's Dispose or finalizer
  /// deletes it.
  /// </summary>
  public PcoipClientAuthenticationData() : this(PcoipCoreWrapperPINVOKE.new_PcoipClientAuthenticationData(), true) {
  }

}
}
