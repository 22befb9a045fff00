/*
 * Gives managed access to a native struct of six string fields, each read or written through its
 * own native accessor on every property call. A wrapper built by the parameterless constructor
 * owns the struct and deletes it once when disposed or finalized; a wrapper built from an existing
 * pointer with cMemoryOwn false only drops its handle.
 */
using System;
using System.Runtime.InteropServices;

public class sPCOIP_CLIENT_TARGET : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public sPCOIP_CLIENT_TARGET(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_TARGET obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the struct to whoever receives the returned handle: the flag is cleared first so the
  /// following Dispose zeroes the handle without deleting; an unowned wrapper throws instead, and
  /// null yields a zero handle.
  /// </summary>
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

  ~sPCOIP_CLIENT_TARGET() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus the zero-handle check make repeat calls harmless, and the delete call happens
  /// only for owned memory.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TARGET(swigCPtr);
        }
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
  /// Port is exposed as a string, not a number, so whatever text is set goes to the native setter
  /// unparsed.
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

  /// <summary>
  /// Creates a new native struct that this wrapper owns and deletes.
  /// </summary>
  public sPCOIP_CLIENT_TARGET() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TARGET(), true) {
  }

}
