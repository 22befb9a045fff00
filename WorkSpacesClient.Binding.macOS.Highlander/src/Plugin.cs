/*
 * Wraps a native plugin record holding an opaque thunk pointer, a channel id and name, and two
 * native function pointers, with every property reading or writing the native fields through
 * HighlanderWrapperPINVOKE. The parameterless constructor allocates and owns the record, Dispose
 * or the finalizer deletes it once, and wrappers built from an existing pointer with cMemoryOwn
 * false never delete.
 */
using System;
using System.Runtime.InteropServices;

public class Plugin : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Plugin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Plugin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Plugin() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// lock(this) keeps two concurrent Dispose calls from both deleting; zeroing the handle
  /// afterwards makes later calls no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_Plugin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IntPtr thunk {
    set {
      HighlanderWrapperPINVOKE.Plugin_thunk_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.Plugin_thunk_get(swigCPtr);
    } 
  }

  public int channel_id {
    set {
      HighlanderWrapperPINVOKE.Plugin_channel_id_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.Plugin_channel_id_get(swigCPtr);
    } 
  }

  public string channel_name {
    set {
      HighlanderWrapperPINVOKE.Plugin_channel_name_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.Plugin_channel_name_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void init {
    set {
      // A null value is sent as a zero pointer by getCPtr.
      HighlanderWrapperPINVOKE.Plugin_init_set(swigCPtr, SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void.getCPtr(value));
    } 
    // Returns null for a zero native pointer, otherwise a fresh non-owning wrapper on each call,
    // so two reads give distinct objects over the same address.
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.Plugin_init_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(cPtr, false);
    } 
  }

  public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void inbound {
    set {
      HighlanderWrapperPINVOKE.Plugin_inbound_set(swigCPtr, SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.Plugin_inbound_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(cPtr, false);
    } 
  }

  public Plugin() : this(HighlanderWrapperPINVOKE.new_Plugin(), true) {
  }

}
