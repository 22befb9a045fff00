/*
 * Holds a bare native pointer in a HandleRef with no ownership: nothing here ever frees it, and
 * the class has no Dispose or finalizer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored; the pointer is wrapped as given.
  /// </summary>
  public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Release just returns the handle, because there is no ownership to give up.
  /// </summary>
  public static HandleRef swigRelease(SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
