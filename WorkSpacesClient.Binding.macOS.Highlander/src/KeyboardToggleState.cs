/*
 * Wraps one native keyboard toggle-state record whose four lock flags live in native memory; each
 * property getter and setter calls straight through HighlanderWrapperPINVOKE, so no value is
 * cached here. The parameterless constructor allocates the native record and takes ownership, and
 * Dispose or the finalizer frees it once.
 */
using System;
using System.Runtime.InteropServices;

public class KeyboardToggleState : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public KeyboardToggleState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable during each native call, so the finalizer cannot free
    // the record mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(KeyboardToggleState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~KeyboardToggleState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // Ownership is cleared before deleting and the handle is zeroed after, so a second Dispose
      // or the finalizer does nothing; wrappers made with cMemoryOwn false never delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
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
