/*
 * Wraps the native client-initialisation settings: feature flags, file and directory paths,
 * licensing and proxy settings, activation codes, audio device limits, and nested authentication
 * and logger settings. Each property reads or writes one native field through
 * PcoipCoreWrapperPINVOKE, so nothing is cached on the managed side. Nested structures come back
 * as non-owning wrappers over the pointers returned by the native getters. This object's own
 * native memory is released by Dispose only while swigCMemOwn is set.
 */
namespace PCoIP.Core {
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
    // Locked so that two threads disposing the same wrapper cannot both reach the native delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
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

  public uint vendorTokenSize {
    set {
      // Stored independently of vendorToken. Setting the token does not update this size, and
      // setting the size does not change the token.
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

  public ushort proxyPort {
    set {
      // ushort limits the port to 0 through 65535; no further check is made here.
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyPort_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_proxyPort_get(swigCPtr);
      return ret;
    } 
  }

  public uint numberOfActivationCodes {
    set {
      // Stored independently of activationCodes; nothing here compares this count with the pointer
      // array.
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_numberOfActivationCodes_set(swigCPtr, value);
    } 
    get {
      uint ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_numberOfActivationCodes_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_p_char activationCodes {
    set {
      // Only the pointer is passed, and a null wrapper becomes a zero pointer.
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_activationCodes_set(swigCPtr, SWIGTYPE_p_p_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_activationCodes_get(swigCPtr);
      // A zero pointer reads back as null. Otherwise the wrapper does not own the array, so
      // disposing it frees nothing.
      SWIGTYPE_p_p_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_p_char(cPtr, false);
      return ret;
    } 
  }

  public PcoipClientAuthenticationData authenticationData {
    set {
      // A null value passes a zero pointer through getCPtr. The ownership flag of the wrapper
      // passed in is left unchanged by this call.
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_authenticationData_set(swigCPtr, PcoipClientAuthenticationData.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_authenticationData_get(swigCPtr);
      // Each read builds a new non-owning wrapper, so two reads give distinct objects over the
      // same pointer and disposing either one frees nothing.
      PcoipClientAuthenticationData ret = (cPtr == IntPtr.Zero) ? null : new PcoipClientAuthenticationData(cPtr, false);
      return ret;
    } 
  }

  public PcoipClienAppLoggerInfo appLoggerInfo {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_appLoggerInfo_set(swigCPtr, PcoipClienAppLoggerInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.PcoipClientInitData_appLoggerInfo_get(swigCPtr);
      // Behaves like authenticationData: null for a zero pointer, otherwise a non-owning wrapper.
      PcoipClienAppLoggerInfo ret = (cPtr == IntPtr.Zero) ? null : new PcoipClienAppLoggerInfo(cPtr, false);
      return ret;
    } 
  }

  public byte maxAudioOutputDevices {
    set {
      // byte caps the count at 255, so a larger int must be narrowed by the caller before
      // assignment.
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_maxAudioOutputDevices_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_maxAudioOutputDevices_get(swigCPtr);
      return ret;
    } 
  }

  public byte maxAudioInputDevices {
    set {
      PcoipCoreWrapperPINVOKE.PcoipClientInitData_maxAudioInputDevices_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.PcoipClientInitData_maxAudioInputDevices_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native object. Its fields keep whatever values the native constructor
  /// gives them until they are set.
  /// </summary>
  public PcoipClientInitData() : this(PcoipCoreWrapperPINVOKE.new_PcoipClientInitData(), true) {
  }
}
}
