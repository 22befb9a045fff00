/*
 * Wraps a native callbacks record whose app_context and three wrapped pointer fields are each
 * exposed as a property that reads or writes the native field on every access. The native record
 * is owned, and deleted by Dispose or the finalizer, only when built by the parameterless
 * constructor or with cMemoryOwn true; otherwise disposal just drops the pointer.
 */
using System;
using System.Runtime.InteropServices;

public class PluginClientCallbacks : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PluginClientCallbacks(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PluginClientCallbacks obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fails with ApplicationException if this wrapper does not own the record, since ownership it
  /// lacks cannot be handed on; a null argument just yields a zero handle.
  /// </summary>
  public static HandleRef swigRelease(PluginClientCallbacks obj) {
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

  ~PluginClientCallbacks() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn and zeroing the handle make repeated calls harmless: only the first
  /// deletes the record.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_PluginClientCallbacks(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// app_context is stored as an opaque pointer; nothing here reads what it points to.
  /// </summary>
  public IntPtr app_context {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_app_context_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.PluginClientCallbacks_app_context_get(swigCPtr);
    } 
  }

  public SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int outbound_reliable {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_outbound_reliable_set(swigCPtr, SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int.getCPtr(value));
    } 
    get {
      // Each get returns null for a zero pointer and otherwise a new wrapper around it, which
      // never frees the native target.
      IntPtr cPtr = HighlanderWrapperPINVOKE.PluginClientCallbacks_outbound_reliable_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int(cPtr, false);
    } 
  }

  public SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int outbound_unreliable {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_outbound_unreliable_set(swigCPtr, SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.PluginClientCallbacks_outbound_unreliable_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_int_int_int_p_q_const__void__int(cPtr, false);
    } 
  }

  public SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void log {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_log_set(swigCPtr, SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.PluginClientCallbacks_log_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void_unsigned_char_p_q_const__char__void(cPtr, false);
    } 
  }

  public PluginClientCallbacks() : this(HighlanderWrapperPINVOKE.new_PluginClientCallbacks(), true) {
  }

}
