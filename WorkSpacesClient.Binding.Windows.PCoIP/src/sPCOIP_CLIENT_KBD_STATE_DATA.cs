/*
 * Wraps a native keyboard-state record holding lock state, locale and repeat timing, with separate
 * one-byte validity markers. Reads and writes go straight to the native fields through
 * PcoipCoreWrapperPINVOKE, so two wrappers built on the same address see each other's changes. An
 * owning wrapper deletes the record once, from Dispose or the finalizer. A borrowing wrapper never
 * deletes it.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public class sPCOIP_CLIENT_KBD_STATE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native address. Pass cMemoryOwn true only when this wrapper must free it;
  /// otherwise the record must stay alive for as long as this wrapper is used.
  /// </summary>
  public sPCOIP_CLIENT_KBD_STATE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(sPCOIP_CLIENT_KBD_STATE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(sPCOIP_CLIENT_KBD_STATE_DATA obj) {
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
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It frees an
  /// owned record that would otherwise never be deleted.
  /// </summary>
  ~sPCOIP_CLIENT_KBD_STATE_DATA() {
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
          PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_KBD_STATE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The three *_is_valid bytes are separate native fields. Nothing here ties them to locks,
  /// language, layout, interval or delay, so callers set each flag themselves.
  /// </summary>
  public byte locks_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  public byte locale_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locale_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locale_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  public byte rate_is_valid {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_rate_is_valid_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_rate_is_valid_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as one byte, so values are limited to 0 through 255.
  /// </summary>
  public byte locks {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_set(swigCPtr, value);
    } 
    get {
      byte ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_locks_get(swigCPtr);
      return ret;
    } 
  }

  public ushort language {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_language_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_language_get(swigCPtr);
      return ret;
    } 
  }

  public ushort layout {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_layout_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_layout_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ushort fields accept 0 through 65535. A larger number needs an explicit cast, and an unchecked
  /// cast wraps, so 65536 becomes 0.
  /// </summary>
  public ushort interval {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_interval_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_interval_get(swigCPtr);
      return ret;
    } 
  }

  public ushort delay {
    set {
      PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_delay_set(swigCPtr, value);
    } 
    get {
      ushort ret = PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_KBD_STATE_DATA_delay_get(swigCPtr);
      return ret;
    } 
  }

  public sPCOIP_CLIENT_KBD_STATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_KBD_STATE_DATA(), true) {
  }

}
