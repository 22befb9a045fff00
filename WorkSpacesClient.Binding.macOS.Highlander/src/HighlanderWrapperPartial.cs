/*
 * Wraps eight native structures as managed classes so audio, video, connection, screen,
 * frame-buffer, dirty-region and metrics data can be built and read from C#. Every class pairs a
 * HandleRef to the native pointer with an ownership flag. The default constructor allocates
 * through the PINVOKE class and owns the result, while the IntPtr constructor wraps an existing
 * pointer with whatever ownership the caller passes. No property value is held in the wrapper:
 * each get and set goes straight to the native object. Dispose, or the finalizer, deletes the
 * native object once if owned and then zeroes the handle, and nested-struct properties hand back
 * non-owning wrappers built fresh on each read.
 */
using System;
using System.Runtime.InteropServices;

public class CGCLAudioProperties : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the length of each native call that receives
  /// it, so the finalizer cannot delete the native object while an accessor is still using the
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before calling
  /// delete, so a later Dispose or the finalizer cannot free the same pointer again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Pass true only when this wrapper is to free the pointer, because Dispose then calls
  /// delete_CGCLAudioProperties on it; pass false for memory that belongs to another object.
  /// </summary>
  public CGCLAudioProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives other wrappers and native calls the pointer without exposing the private field; a null
  /// wrapper maps to a zero handle, which is what nested-property setters pass when assigned null.
  /// </summary>
  public static HandleRef getCPtr(CGCLAudioProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization; it takes the
  /// same path with disposing false.
  /// </summary>
  ~CGCLAudioProperties() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released at this point, so the finalizer is dropped instead of
    // running a second pass that would find a zero handle and do nothing.
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes the ownership check, the delete and the handle reset one step for concurrent
    // Dispose calls on the same instance.
    lock(this) {
      // A zero handle means the wrapper was already disposed or wrapped a null pointer, and
      // nothing is freed. Example: the first Dispose deletes and zeroes the handle; a second
      // Dispose stops at this check.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLAudioProperties(swigCPtr);
        }
        // The handle is zeroed even when the wrapper did not own the object, so a non-owning
        // wrapper also stops referring to that native memory after Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// No value is cached here; every get asks the native object again, and every set writes through
  /// immediately.
  /// </summary>
  public int encoding {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_encoding_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_encoding_get(swigCPtr);
    } 
  }

  public int bigEndian {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_bigEndian_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_bigEndian_get(swigCPtr);
    } 
  }

  public int bitsPerSample {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_bitsPerSample_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_bitsPerSample_get(swigCPtr);
    } 
  }

  public int sampleRate {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_sampleRate_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_sampleRate_get(swigCPtr);
    } 
  }

  public int numberOfChannels {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_numberOfChannels_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_numberOfChannels_get(swigCPtr);
    } 
  }

  public int frameSize {
    set {
      HighlanderWrapperPINVOKE.CGCLAudioProperties_frameSize_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLAudioProperties_frameSize_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native object and passes true, so disposing this wrapper, or letting it be
  /// finalized, frees that allocation.
  /// </summary>
  public CGCLAudioProperties() : this(HighlanderWrapperPINVOKE.new_CGCLAudioProperties(), true) {
  }
}

/// <summary>
/// Carries the connection settings as strings plus display size and layout; like the other wrappers
/// it stores none of them in managed fields.
/// </summary>
public class CGCLConnectionParams : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLConnectionParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLConnectionParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLConnectionParams() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLConnectionParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each string crosses the native boundary on every get and set; the wrapper adds no null or
  /// format checks before passing the value on.
  /// </summary>
  public string websocket_addr {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_websocket_addr_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_websocket_addr_get(swigCPtr);
    } 
  }

  public string session_id {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_session_id_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_session_id_get(swigCPtr);
    } 
  }

  public string turn_addr {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_addr_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_addr_get(swigCPtr);
    } 
  }

  public string turn_user {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_user_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_user_get(swigCPtr);
    } 
  }

  public string turn_creds {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_creds_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_turn_creds_get(swigCPtr);
    } 
  }

  public string cgs_id {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_cgs_id_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_cgs_id_get(swigCPtr);
    } 
  }

  public string host_addr {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_host_addr_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_host_addr_get(swigCPtr);
    } 
  }

  public string host_domain {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_host_domain_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_host_domain_get(swigCPtr);
    } 
  }

  public string host_username {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_host_username_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_host_username_get(swigCPtr);
    } 
  }

  public string host_password {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_host_password_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_host_password_get(swigCPtr);
    } 
  }

  public string host_version {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_host_version_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_host_version_get(swigCPtr);
    } 
  }

  public string auth_blob {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_auth_blob_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_auth_blob_get(swigCPtr);
    } 
  }

  public string config_file {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_config_file_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_config_file_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Width and height are signed ints here, unlike the uint sizes of CGCLDirtyRectangle and
  /// CGCLScreen, so a negative value passes through without a cast.
  /// </summary>
  public int width {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_width_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_width_get(swigCPtr);
    } 
  }

  public int height {
    set {
      HighlanderWrapperPINVOKE.CGCLConnectionParams_height_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLConnectionParams_height_get(swigCPtr);
    } 
  }

  public CGCLScreenLayout screen_layout {
    set {
      // Only the pointer of the given layout is passed; that layout keeps its own ownership flag,
      // so if it owns its native object it still deletes it when disposed.
      HighlanderWrapperPINVOKE.CGCLConnectionParams_screen_layout_set(swigCPtr, CGCLScreenLayout.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.CGCLConnectionParams_screen_layout_get(swigCPtr);
      // A zero pointer becomes null rather than a wrapper around a zero handle; otherwise each
      // read builds a new wrapper with ownership false, so two reads give two distinct objects and
      // disposing either frees nothing.
      return (cPtr == IntPtr.Zero) ? null : new CGCLScreenLayout(cPtr, false);
    } 
  }

  public CGCLConnectionParams() : this(HighlanderWrapperPINVOKE.new_CGCLConnectionParams(), true) {
  }
}

/// <summary>
/// Position is signed and size unsigned, so a rectangle may start at negative coordinates but
/// cannot hold a negative width or height.
/// </summary>
public class CGCLDirtyRectangle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLDirtyRectangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLDirtyRectangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLDirtyRectangle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLDirtyRectangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      HighlanderWrapperPINVOKE.CGCLDirtyRectangle_x_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLDirtyRectangle_x_get(swigCPtr);
    } 
  }

  public int y {
    set {
      HighlanderWrapperPINVOKE.CGCLDirtyRectangle_y_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLDirtyRectangle_y_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Assigning from an int needs a cast; in an unchecked context (uint)(-1) becomes 4294967295
  /// instead of failing, and that value is written to the native field as is.
  /// </summary>
  public uint width {
    set {
      HighlanderWrapperPINVOKE.CGCLDirtyRectangle_width_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLDirtyRectangle_width_get(swigCPtr);
    } 
  }

  public uint height {
    set {
      HighlanderWrapperPINVOKE.CGCLDirtyRectangle_height_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLDirtyRectangle_height_get(swigCPtr);
    } 
  }

  public CGCLDirtyRectangle() : this(HighlanderWrapperPINVOKE.new_CGCLDirtyRectangle(), true) {
  }
}

/// <summary>
/// Describes a frame through a raw buffer pointer, a row stride and a pixel format code, with no
/// managed view over the pixel memory.
/// </summary>
public class CGCLFrameBuffer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLFrameBuffer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLFrameBuffer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLFrameBuffer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLFrameBuffer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The pointer is passed through unchanged in both directions; the wrapper keeps no record of who
  /// owns the memory it addresses, and Dispose only calls delete_CGCLFrameBuffer on the structure
  /// itself.
  /// </summary>
  public IntPtr buffer {
    set {
      HighlanderWrapperPINVOKE.CGCLFrameBuffer_buffer_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLFrameBuffer_buffer_get(swigCPtr);
    } 
  }

  /// <summary>
  /// The wrapper checks no relation between stride, pixel_format and any frame width before writing
  /// them.
  /// </summary>
  public int stride {
    set {
      HighlanderWrapperPINVOKE.CGCLFrameBuffer_stride_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLFrameBuffer_stride_get(swigCPtr);
    } 
  }

  public int pixel_format {
    set {
      HighlanderWrapperPINVOKE.CGCLFrameBuffer_pixel_format_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLFrameBuffer_pixel_format_get(swigCPtr);
    } 
  }

  public CGCLFrameBuffer() : this(HighlanderWrapperPINVOKE.new_CGCLFrameBuffer(), true) {
  }
}

/// <summary>
/// Groups link and rendering measurements; fps is an int while the other three fields are doubles,
/// so fps always arrives as a whole number.
/// </summary>
public class CGCLMetrics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLMetrics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLMetrics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int fps {
    set {
      HighlanderWrapperPINVOKE.CGCLMetrics_fps_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLMetrics_fps_get(swigCPtr);
    } 
  }

  /// <summary>
  /// As with every field here, a read returns whatever the native object holds at that moment, so
  /// two reads may differ if it changes between them.
  /// </summary>
  public double mean_rtt {
    set {
      HighlanderWrapperPINVOKE.CGCLMetrics_mean_rtt_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLMetrics_mean_rtt_get(swigCPtr);
    } 
  }

  public double mean_loss_percentage {
    set {
      HighlanderWrapperPINVOKE.CGCLMetrics_mean_loss_percentage_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLMetrics_mean_loss_percentage_get(swigCPtr);
    } 
  }

  public double bw_mbps {
    set {
      HighlanderWrapperPINVOKE.CGCLMetrics_bw_mbps_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLMetrics_bw_mbps_get(swigCPtr);
    } 
  }

  public CGCLMetrics() : this(HighlanderWrapperPINVOKE.new_CGCLMetrics(), true) {
  }
}

/// <summary>
/// Position is signed and size unsigned, the same split as CGCLDirtyRectangle.
/// </summary>
public class CGCLScreen : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLScreen(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLScreen obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLScreen() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLScreen(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int x {
    set {
      HighlanderWrapperPINVOKE.CGCLScreen_x_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreen_x_get(swigCPtr);
    } 
  }

  public int y {
    set {
      HighlanderWrapperPINVOKE.CGCLScreen_y_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreen_y_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A uint setter rejects nothing: with an unchecked cast, an int of -10 is written as 4294967286.
  /// </summary>
  public uint width {
    set {
      HighlanderWrapperPINVOKE.CGCLScreen_width_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreen_width_get(swigCPtr);
    } 
  }

  public uint height {
    set {
      HighlanderWrapperPINVOKE.CGCLScreen_height_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreen_height_get(swigCPtr);
    } 
  }

  public CGCLScreen() : this(HighlanderWrapperPINVOKE.new_CGCLScreen(), true) {
  }
}

/// <summary>
/// Pairs a screen pointer with a separate count and a flags word; the wrapper does not link the
/// count to the pointer.
/// </summary>
public class CGCLScreenLayout : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLScreenLayout(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLScreenLayout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLScreenLayout() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLScreenLayout(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Only the single pointer is wrapped; this property does not read number_of_screens, and its
  /// setter does not change that count.
  /// </summary>
  public CGCLScreen screens {
    set {
      HighlanderWrapperPINVOKE.CGCLScreenLayout_screens_set(swigCPtr, CGCLScreen.getCPtr(value));
    } 
    get {
      IntPtr cPtr = HighlanderWrapperPINVOKE.CGCLScreenLayout_screens_get(swigCPtr);
      // As with screen_layout, a zero pointer gives null and any other value gives a new
      // non-owning wrapper on each read.
      return (cPtr == IntPtr.Zero) ? null : new CGCLScreen(cPtr, false);
    } 
  }

  /// <summary>
  /// Kept separately from screens, so code that replaces screens must also set this count if it is
  /// to match.
  /// </summary>
  public uint number_of_screens {
    set {
      HighlanderWrapperPINVOKE.CGCLScreenLayout_number_of_screens_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreenLayout_number_of_screens_get(swigCPtr);
    } 
  }

  /// <summary>
  /// A raw unsigned bit field passed through as is; no bits are checked or masked on the managed
  /// side.
  /// </summary>
  public uint flags {
    set {
      HighlanderWrapperPINVOKE.CGCLScreenLayout_flags_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLScreenLayout_flags_get(swigCPtr);
    } 
  }

  public CGCLScreenLayout() : this(HighlanderWrapperPINVOKE.new_CGCLScreenLayout(), true) {
  }
}

/// <summary>
/// Holds a video size as two signed ints, with the same ownership and disposal rules as the other
/// wrappers.
/// </summary>
public class CGCLVideoProperties : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CGCLVideoProperties(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CGCLVideoProperties obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CGCLVideoProperties() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HighlanderWrapperPINVOKE.delete_CGCLVideoProperties(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int width {
    set {
      HighlanderWrapperPINVOKE.CGCLVideoProperties_width_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLVideoProperties_width_get(swigCPtr);
    } 
  }

  public int height {
    set {
      HighlanderWrapperPINVOKE.CGCLVideoProperties_height_set(swigCPtr, value);
    } 
    get {
      return HighlanderWrapperPINVOKE.CGCLVideoProperties_height_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Owns the native object it allocates, so this wrapper should be disposed, or left to the
  /// finalizer, to free it.
  /// </summary>
  public CGCLVideoProperties() : this(HighlanderWrapperPINVOKE.new_CGCLVideoProperties(), true) {
  }
}
