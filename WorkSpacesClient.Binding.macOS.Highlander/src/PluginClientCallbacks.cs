/*
 * Wraps a native callback table: an opaque app_context pointer plus three native function pointers
 * for reliable and unreliable outbound sends and logging. Every property goes through
 * HighlanderWrapperPINVOKE to the native fields, and the function-pointer getters hand back
 * non-owning wrappers or null. The parameterless constructor allocates the table and owns it;
 * Dispose or the finalizer deletes it once.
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

  ~PluginClientCallbacks() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native table; ownership is dropped first so a
        // repeated call cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_PluginClientCallbacks(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// app_context is stored and returned as a raw address; this wrapper never reads or frees what it
  /// points to.
  /// </summary>
  public IntPtr app_context {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_app_context_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.PluginClientCallbacks_app_context_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Setting stores only the address inside the wrapper passed in; null stores zero, and a later
  /// get of zero yields null rather than an empty wrapper.
  /// </summary>
  public SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int outbound_reliable {
    set {
      HighlanderWrapperPINVOKE.PluginClientCallbacks_outbound_reliable_set(swigCPtr, SWIGTYPE_p_f_p_void_int_int_p_q_const__void__int.getCPtr(value));
    } 
    get {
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
