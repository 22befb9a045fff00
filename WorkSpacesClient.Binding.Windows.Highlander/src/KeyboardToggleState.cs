/*
 * Wraps a native keyboard toggle-state object behind a managed handle: each lock property reads or
 * writes the native field directly on every access, with no managed copy. Dispose or the finalizer
 * deletes the native object only when this wrapper owns it, and swigRelease hands that ownership
 * to the caller.
 */
using System;
using System.Runtime.InteropServices;

public class KeyboardToggleState : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot delete
  /// the object mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public KeyboardToggleState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(KeyboardToggleState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public static HandleRef swigRelease(KeyboardToggleState obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag is cleared before Dispose, so Dispose only zeroes the handle; the returned
      // HandleRef still carries the original pointer.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~KeyboardToggleState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes Dispose and finalizer calls exclusive; a second Dispose sees a zero handle
    // and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_KeyboardToggleState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool capsLockOn {
    set {
      HighlanderWrapperPINVOKE.KeyboardToggleState_capsLockOn_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.KeyboardToggleState_capsLockOn_get(swigCPtr);
    } 
  }

  public bool numLockOn {
    set {
      HighlanderWrapperPINVOKE.KeyboardToggleState_numLockOn_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.KeyboardToggleState_numLockOn_get(swigCPtr);
    } 
  }

  public bool scrollLockOn {
    set {
      HighlanderWrapperPINVOKE.KeyboardToggleState_scrollLockOn_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.KeyboardToggleState_scrollLockOn_get(swigCPtr);
    } 
  }

  public bool kanaLockOn {
    set {
      HighlanderWrapperPINVOKE.KeyboardToggleState_kanaLockOn_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.KeyboardToggleState_kanaLockOn_get(swigCPtr);
    } 
  }

  public KeyboardToggleState() : this(HighlanderWrapperPINVOKE.new_KeyboardToggleState(), true) {
  }

}
