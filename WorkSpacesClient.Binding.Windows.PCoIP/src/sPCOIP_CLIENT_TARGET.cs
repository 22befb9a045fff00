/*
 * Wraps a native connection-target record made up entirely of strings: address, host name, sni,
 * port, session id and connect tag. Each property calls PcoipCoreWrapperPINVOKE on every access.
 * The object frees the record on disposal only if it owns it. Use the parameterless constructor to
 * allocate a record, or an address and ownership flag to view an existing one.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_TARGET : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a platform invoke call that uses the handle
  /// is running.
  /// </summary>
  public sPCOIP_CLIENT_TARGET(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_TARGET obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(sPCOIP_CLIENT_TARGET obj) {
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

  /// <summary>
  /// Covers a wrapper that was never disposed; Dispose(false) still deletes an owned record.
  /// </summary>
  ~sPCOIP_CLIENT_TARGET() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TARGET(swigCPtr);
        }
        // Zeroed even for a borrowed record, so later property calls pass a null handle instead of
        // the old address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string ip_addr {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_ip_addr_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_ip_addr_get(swigCPtr);
      return ret;
    } 
  }

  public string hostname {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_hostname_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_hostname_get(swigCPtr);
      return ret;
    } 
  }

  public string sni {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_sni_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_sni_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The port is a string here, unlike the int port of the display-topology wrapper, so it is
  /// passed on as text with no numeric check.
  /// </summary>
  public string port {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_port_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_port_get(swigCPtr);
      return ret;
    } 
  }

  public string session_id {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_session_id_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_session_id_get(swigCPtr);
      return ret;
    } 
  }

  public string connect_tag {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_connect_tag_set(swigCPtr, value);
    } 
    get {
      string ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TARGET_connect_tag_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_TARGET() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TARGET(), true) {
  }

}
