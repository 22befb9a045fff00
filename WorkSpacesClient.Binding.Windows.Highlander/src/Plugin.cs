/*
 * Wraps a native plugin record whose fields are read and written through HighlanderWrapperPINVOKE
 * calls on each access. The native record is deleted on Dispose or finalization only while
 * swigCMemOwn is true. swigRelease transfers ownership to the caller: it throws when the record is
 * not owned, and otherwise clears the flag and then disposes.
 */
using System;
using System.Runtime.InteropServices;

public class Plugin : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper never deletes the native record, so its lifetime is managed
  /// elsewhere.
  /// </summary>
  public Plugin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(Plugin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(Plugin obj) {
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

  ~Plugin() {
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
      HighlanderWrapperPINVOKE.Plugin_init_set(swigCPtr, SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void.getCPtr(value));
    } 
    // A zero native pointer reads back as null; otherwise each get builds a fresh non-owning
    // wrapper, so two reads are not reference-equal.
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.Plugin_init_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(cPtr, false);
    } 
  }

  public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void inbound {
    // Passing null stores a zero pointer, because getCPtr maps null to an empty handle.
    set {
      HighlanderWrapperPINVOKE.Plugin_inbound_set(swigCPtr, SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.Plugin_inbound_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(cPtr, false);
    } 
  }

  /// <summary>
  /// Allocates a new native record and owns it.
  /// </summary>
  public Plugin() : this(HighlanderWrapperPINVOKE.new_Plugin(), true) {
  }

}
