/*
 * Typed, non-owning holder for a native pointer; the pointed-to value is never read here.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_size_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is stored as given, even when it is zero.
  /// </summary>
  public SWIGTYPE_p_size_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SWIGTYPE_p_size_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_size_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(SWIGTYPE_p_size_t obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}
