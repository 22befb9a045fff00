// The P/Invoke side of the Highlander (WSP) SWIG binding, written the way SWIG writes it: one
// DllImport of the native library "HighlanderWrapper" (HighlanderWrapper.dll, libHighlanderWrapper.so,
// libHighlanderWrapper.dylib) for each entry point the wrappers call, named CSharp_<name>. The
// helpers below register the callbacks through which the native side raises managed exceptions
// and hands back strings.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Every member is static: the nested helpers, their static fields, and one extern method per
/// native function. Objects cross as HandleRef, raw addresses as IntPtr, and numbers and strings by
/// value, with no checks on this side.
/// </summary>
class HighlanderWrapperPINVOKE {

  /// <summary>
  /// Native code cannot throw a managed exception, so it calls one of these delegates instead. The
  /// delegate only records the exception in SWIGPendingException, and it is thrown once control is
  /// back in managed code and the exception is retrieved.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate first takes any exception already pending on this thread and makes it the
    /// inner exception, so a second native error in one call nests the first instead of making Set
    /// throw its fatal error.
    /// </summary>
    static ExceptionDelegate applicationDelegate = m => SetPending(new ApplicationException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate arithmeticDelegate = m => SetPending(new ArithmeticException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate divideByZeroDelegate = m => SetPending(new DivideByZeroException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate indexOutOfRangeDelegate = m => SetPending(new IndexOutOfRangeException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate invalidCastDelegate = m => SetPending(new InvalidCastException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate invalidOperationDelegate = m => SetPending(new InvalidOperationException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate ioDelegate = m => SetPending(new System.IO.IOException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate nullReferenceDelegate = m => SetPending(new NullReferenceException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate outOfMemoryDelegate = m => SetPending(new OutOfMemoryException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate overflowDelegate = m => SetPending(new OverflowException(m, SWIGPendingException.Retrieve()));
    static ExceptionDelegate systemDelegate = m => SetPending(new SystemException(m, SWIGPendingException.Retrieve()));

    /// <summary>
    /// Message, parameter name and the earlier pending exception go to ArgumentException's
    /// three-argument constructor.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = (m, p) => SetPending(new ArgumentException(m, p, SWIGPendingException.Retrieve()));
    /// <summary>
    /// ArgumentNullException has no constructor that takes parameter name, message and inner
    /// exception together, so the earlier exception survives only as text, and the parameter name
    /// goes first. Example: message value with a pending exception whose message is bad becomes
    /// "value Inner Exception: bad".
    /// </summary>
    static ExceptionArgumentDelegate argumentNullDelegate = (m, p) => {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) m = m + " Inner Exception: " + e.Message;
      SetPending(new ArgumentNullException(p, m));
    };
    /// <summary>
    /// Built the same way as the null-argument case: parameter name first, and the earlier
    /// exception's message folded into the text.
    /// </summary>
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = (m, p) => {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) m = m + " Inner Exception: " + e.Message;
      SetPending(new ArgumentOutOfRangeException(p, m));
    };

    /// <summary>
    /// Every delegate routes through here, so all of them share Set's one-pending-per-thread rule.
    /// </summary>
    static void SetPending(Exception e) {
      SWIGPendingException.Set(e);
    }

    /// <summary>
    /// The eleven delegates are passed by position, so their order here must match the native
    /// registration function's parameters.
    /// </summary>
    [DllImport("HighlanderWrapper", EntryPoint="SWIGRegisterExceptionCallbacks_HighlanderWrapper")]
    public static extern void SWIGRegisterExceptionCallbacks_HighlanderWrapper(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemExceptionDelegate);

    /// <summary>
    /// The managed name and the exported symbol use a different word order; only EntryPoint decides
    /// which symbol is bound.
    /// </summary>
    [DllImport("HighlanderWrapper", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_HighlanderWrapper")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_HighlanderWrapper(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Runs once, the first time the helper type is used. The delegates it registers sit in static
    /// fields, so the native side's pointers to them stay valid for as long as the type is loaded.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_HighlanderWrapper(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      // Argument errors have their own registration because their delegates also take a parameter
      // name.
      SWIGRegisterExceptionCallbacksArgument_HighlanderWrapper(
                                argumentDelegate,
                                argumentNullDelegate,
                                argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance runs the helper's static constructor, and this field starts together
  /// with the outer class's other static fields.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds, per thread, the exception the native side raised during the last call, until the
  /// wrapper that made the call retrieves and throws it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception raised by native code during a call on one
    /// thread is thrown only on that thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads: it counts pending exceptions across threads and changes only under
    /// exceptionsLock. Pending and Retrieve test it first and look at this thread's slot only when
    /// it is above zero.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    /// <summary>
    /// True only while some exception is pending and this thread's slot holds one.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// A slot that is still full means an earlier exception was never retrieved. The new one is
    /// then thrown inside an ApplicationException that names the old one; the old one stays in the
    /// slot and the count is not raised.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending on this thread; otherwise it empties the slot and
    /// lowers the shared count by one, so each exception is handed out once.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// The native side turns each char* it returns into a managed string through this callback.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// Takes the string native code passes in and returns it as a managed string.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Held in a static field so the delegate the native side stores is never collected.
    /// </summary>
    static SWIGStringDelegate stringDelegate = CreateString;

    [DllImport("HighlanderWrapper", EntryPoint="SWIGRegisterStringCallback_HighlanderWrapper")]
    public static extern void SWIGRegisterStringCallback_HighlanderWrapper(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// The marshaller has already turned the incoming native string into a managed one, so
    /// returning the argument is the whole conversion.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the callback once, the first time the helper type is used.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_HighlanderWrapper(stringDelegate);
    }
  }

  /// <summary>
  /// Like swigExceptionHelper, this instance exists only so the helper's static constructor runs
  /// when the outer class starts.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initializers above exactly when the class is first used. That is before any extern below is
  /// called, so both callback registrations happen before the first native call.
  /// </summary>
  static HighlanderWrapperPINVOKE() {
  }

  /// <summary>
  /// Native struct arrays follow one four-call shape: new_ takes an int and returns an address,
  /// getitem and setitem take the array's HandleRef and an int index, and delete_ takes the
  /// HandleRef. A HandleRef keeps its managed wrapper reachable until the call returns, so the
  /// wrapper's finalizer cannot free the array mid-call.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLScreen_Array")]
  public static extern IntPtr new_CGCLScreen_Array(int jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLScreen_Array")]
  public static extern void delete_CGCLScreen_Array(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_Array_getitem")]
  public static extern IntPtr CGCLScreen_Array_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The element to store is passed as a HandleRef, so its wrapper, not just its address, stays
  /// reachable during the call.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_Array_setitem")]
  public static extern void CGCLScreen_Array_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The same four-call shape for CGCLFrameBuffer.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLFrameBuffer_Array")]
  public static extern IntPtr new_CGCLFrameBuffer_Array(int jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLFrameBuffer_Array")]
  public static extern void delete_CGCLFrameBuffer_Array(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_Array_getitem")]
  public static extern IntPtr CGCLFrameBuffer_Array_getitem(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_Array_setitem")]
  public static extern void CGCLFrameBuffer_Array_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// The same shape again for CGCLVideoProperties, the type whose array form goes to
  /// cgcl_propose_video_in_properties_array together with a uint.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLVideoProperties_Array")]
  public static extern IntPtr new_CGCLVideoProperties_Array(int jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLVideoProperties_Array")]
  public static extern void delete_CGCLVideoProperties_Array(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_Array_getitem")]
  public static extern IntPtr CGCLVideoProperties_Array_getitem(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_Array_setitem")]
  public static extern void CGCLVideoProperties_Array_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// plugin_register takes three native objects and returns nothing. plugin_deregister takes only
  /// an int, while control_plugin_deregister takes a HandleRef, like its register call.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_plugin_register")]
  public static extern void plugin_register(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_plugin_deregister")]
  public static extern void plugin_deregister(int jarg1);

  /// <summary>
  /// A bool result is marshalled by default as a 4-byte Win32 BOOL, with nonzero meaning true; the
  /// same holds for every bool parameter and return in this class.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_control_plugin_register")]
  public static extern bool control_plugin_register(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_control_plugin_deregister")]
  public static extern bool control_plugin_deregister(HandleRef jarg1);

  /// <summary>
  /// Constant readers return values that the native library defines, read at run time rather than
  /// written into managed code. This one is a uint, the same type as CGCLScreenLayout's flags
  /// field, so the two combine with &amp; without a cast.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_SCREEN_LAYOUT_FLAG_ADJUSTED_get")]
  public static extern uint CGCL_SCREEN_LAYOUT_FLAG_ADJUSTED_get();

  /// <summary>
  /// An int, the same type as CGCLFrameBuffer's pixel_format field.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_COLOR_BGRX_get")]
  public static extern int COLOR_BGRX_get();

  /// <summary>
  /// Three cursor format constants, all int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CURSOR_MONOCHROME2_get")]
  public static extern int CURSOR_MONOCHROME2_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CURSOR_ARGB32_get")]
  public static extern int CURSOR_ARGB32_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CURSOR_MASKEDCOLOR32_get")]
  public static extern int CURSOR_MASKEDCOLOR32_get();

  /// <summary>
  /// The disconnect constants: reason OK, reason ERR, and host-initiated, all int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_DISCONNECT_REASON_OK_get")]
  public static extern int DISCONNECT_REASON_OK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_DISCONNECT_REASON_ERR_get")]
  public static extern int DISCONNECT_REASON_ERR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_DISCONNECT_HOST_INITIATED_get")]
  public static extern int DISCONNECT_HOST_INITIATED_get();

  /// <summary>
  /// Two families of connection state constants, all int: these NETWORK_STATE_ ones and the
  /// unprefixed set from NOT_CONNECTED_get onward, which has RECONNECTING and
  /// CONTENT_DISCONNECTED_ERROR in place of CONTENT_BLIP. cgcl_get_network_state also returns an
  /// int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_NOT_CONNECTED_get")]
  public static extern int NETWORK_STATE_NOT_CONNECTED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONNECTING_get")]
  public static extern int NETWORK_STATE_CONNECTING_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONNECTED_get")]
  public static extern int NETWORK_STATE_CONNECTED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONNECTION_UNKNOWN_get")]
  public static extern int NETWORK_STATE_CONNECTION_UNKNOWN_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONTENT_LOST_get")]
  public static extern int NETWORK_STATE_CONTENT_LOST_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_DISCONNECTED_NORMALLY_get")]
  public static extern int NETWORK_STATE_DISCONNECTED_NORMALLY_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONTROL_DISCONNECTED_ERROR_get")]
  public static extern int NETWORK_STATE_CONTROL_DISCONNECTED_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NETWORK_STATE_CONTENT_BLIP_get")]
  public static extern int NETWORK_STATE_CONTENT_BLIP_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NOT_CONNECTED_get")]
  public static extern int NOT_CONNECTED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONNECTING_get")]
  public static extern int CONNECTING_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONNECTED_get")]
  public static extern int CONNECTED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONNECTION_UNKNOWN_get")]
  public static extern int CONNECTION_UNKNOWN_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_RECONNECTING_get")]
  public static extern int RECONNECTING_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONTENT_LOST_get")]
  public static extern int CONTENT_LOST_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONTENT_DISCONNECTED_ERROR_get")]
  public static extern int CONTENT_DISCONNECTED_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_DISCONNECTED_NORMALLY_get")]
  public static extern int DISCONNECTED_NORMALLY_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CONTROL_DISCONNECTED_ERROR_get")]
  public static extern int CONTROL_DISCONNECTED_ERROR_get();

  /// <summary>
  /// HOST_STATE_CODE_ constants are int, the same type as cgcl_get_host_state's result.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_INITIAL_get")]
  public static extern int HOST_STATE_CODE_INITIAL_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_READY_get")]
  public static extern int HOST_STATE_CODE_READY_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_ERROR_get")]
  public static extern int HOST_STATE_CODE_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_OS_AUTH_FAILURE_get")]
  public static extern int HOST_STATE_CODE_OS_AUTH_FAILURE_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_LOG_OFF_get")]
  public static extern int HOST_STATE_CODE_LOG_OFF_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_SESSION_STEAL_get")]
  public static extern int HOST_STATE_CODE_SESSION_STEAL_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_NETWORK_DISCONNECT_get")]
  public static extern int HOST_STATE_CODE_NETWORK_DISCONNECT_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_SERVER_CLOSE_get")]
  public static extern int HOST_STATE_CODE_SERVER_CLOSE_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_OS_CRYPTO_ERROR_get")]
  public static extern int HOST_STATE_CODE_OS_CRYPTO_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_OS_SESSION_ERROR_get")]
  public static extern int HOST_STATE_CODE_OS_SESSION_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_OS_PROCESS_ERROR_get")]
  public static extern int HOST_STATE_CODE_OS_PROCESS_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_VERSION_MISMATCH_get")]
  public static extern int HOST_STATE_CODE_VERSION_MISMATCH_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_INVALID_RECONNECT_get")]
  public static extern int HOST_STATE_CODE_INVALID_RECONNECT_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_SCREEN_LOCK_get")]
  public static extern int HOST_STATE_CODE_SCREEN_LOCK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_AUTH_BLOB_EXPIRED_get")]
  public static extern int HOST_STATE_CODE_AUTH_BLOB_EXPIRED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_CONTROL_RECEIVE_ERROR_get")]
  public static extern int HOST_STATE_CODE_CONTROL_RECEIVE_ERROR_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_HOST_STATE_CODE_HOST_UNREACHABLE_ERROR_get")]
  public static extern int HOST_STATE_CODE_HOST_UNREACHABLE_ERROR_get();

  /// <summary>
  /// CGCL_OK and the CGCL_ERR_ family are int, the same type the register_ and most cgcl_ calls
  /// below return.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_GENERAL_get")]
  public static extern int CGCL_ERR_GENERAL_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_OK_get")]
  public static extern int CGCL_OK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_INVALID_STATE_get")]
  public static extern int CGCL_ERR_INVALID_STATE_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_INVALID_PARAM_get")]
  public static extern int CGCL_ERR_INVALID_PARAM_get();

  /// <summary>
  /// One NO_..._CALLBACK code for each of the connection, disconnection, network state, host state,
  /// image delta, audio data, mouse cursor, resize and notification callbacks; each of those kinds
  /// has a register_ call further down.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_CONNECTION_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_CONNECTION_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_DISCONNECTION_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_DISCONNECTION_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_NETWORK_STATE_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_NETWORK_STATE_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_HOST_STATE_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_HOST_STATE_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_IMAGE_DELTA_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_IMAGE_DELTA_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_AUDIO_DATA_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_AUDIO_DATA_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_RESIZE_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_RESIZE_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_NO_NOTIFICATION_CALLBACK_get")]
  public static extern int CGCL_ERR_NO_NOTIFICATION_CALLBACK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_CONFIG_FILE_INACCESSIBLE_get")]
  public static extern int CGCL_ERR_CONFIG_FILE_INACCESSIBLE_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCL_ERR_INVALID_CONFIG_FILE_get")]
  public static extern int CGCL_ERR_INVALID_CONFIG_FILE_get();

  /// <summary>
  /// The RESIZE_ constants are int, like the result of request_size.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_RESIZE_OK_get")]
  public static extern int RESIZE_OK_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_RESIZE_FAILED_get")]
  public static extern int RESIZE_FAILED_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_RESIZE_PENDING_get")]
  public static extern int RESIZE_PENDING_get();

  /// <summary>
  /// The NOTIFICATION_ constants are bytes, not ints, so the marshaller reads a single byte for
  /// each.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NOTIFICATION_START_get")]
  public static extern byte NOTIFICATION_START_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NOTIFICATION_STOP_get")]
  public static extern byte NOTIFICATION_STOP_get();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_NOTIFICATION_NOTIFY_get")]
  public static extern byte NOTIFICATION_NOTIFY_get();

  /// <summary>
  /// request_screen_layout passes one native object and returns an int; release_frame_buffer takes
  /// a plain int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_request_screen_layout")]
  public static extern int request_screen_layout(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_release_frame_buffer")]
  public static extern int release_frame_buffer(int jarg1);

  /// <summary>
  /// The registration calls take delegates. The marshaller keeps a delegate alive only for the call
  /// itself, so the caller must hold each one, as the PCoIP adapter does in fields, for as long as
  /// native code may call it.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_screen_layout_changed_callback")]
  public static extern int register_screen_layout_changed_callback(CsCallback_ScreenLayoutChangedCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_screen_delta_callback")]
  public static extern int register_screen_delta_callback(CsCallback_ScreenDeltaCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_resize_callback")]
  public static extern int register_resize_callback(CsCallback_ResizeCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_mouse_cursor_callback")]
  public static extern int register_mouse_cursor_callback(CsCallback_MouseIconChangedCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_notification_callback")]
  public static extern int register_notification_callback(CsCallback_NotificationCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_image_delta_callback")]
  public static extern int register_image_delta_callback(CsCallback_ImageDeltaCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_audio_data_callback")]
  public static extern int register_audio_data_callback(CsCallback_AudioDataCallback jarg1);

  /// <summary>
  /// Each delegate type init takes as parameters 6 to 13 also has its own register_ call here, so
  /// either route hands over the same kinds of callback.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_connection_callback")]
  public static extern int register_connection_callback(CsCallback_ConnectionCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_disconnection_callback")]
  public static extern int register_disconnection_callback(CsCallback_DisconnectionCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_network_state_callback")]
  public static extern int register_network_state_callback(CsCallback_NetworkStateCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_register_hoststate_callback")]
  public static extern int register_hoststate_callback(CsCallback_HostStateCallback jarg1);

  /// <summary>
  /// cgcl_connect takes one native object and returns an int; cgcl_disconnect takes nothing and
  /// returns nothing.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_connect")]
  public static extern int cgcl_connect(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_disconnect")]
  public static extern void cgcl_disconnect();

  /// <summary>
  /// Takes 23 arguments by position: three strings, two ints, eight callbacks, three strings, a
  /// bool and six strings. The order must match the native function exactly, because nothing checks
  /// it at run time. The delegate-lifetime rule of the register_ calls holds for the eight
  /// callbacks too, and the string result is built from the native one.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_init")]
  public static extern string init(string jarg1, string jarg2, string jarg3, int jarg4, int jarg5, CsCallback_ConnectionCallback jarg6, CsCallback_ImageDeltaCallback jarg7, CsCallback_AudioDataCallback jarg8, CsCallback_MouseIconChangedCallback jarg9, CsCallback_ResizeCallback jarg10, CsCallback_DisconnectionCallback jarg11, CsCallback_NetworkStateCallback jarg12, CsCallback_HostStateCallback jarg13, string jarg14, string jarg15, string jarg16, bool jarg17, string jarg18, string jarg19, string jarg20, string jarg21, string jarg22, string jarg23);

  /// <summary>
  /// Returns a managed string built from the native result.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_get_version")]
  public static extern string get_version();

  /// <summary>
  /// Keyboard input: set_vk_type and send_key pass plain ints, set_keyboard_toggles takes a native
  /// object, and set_keyboard_language takes a string.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_vk_type")]
  public static extern void set_vk_type(int jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_send_key")]
  public static extern void send_key(int jarg1, int jarg2);

  /// <summary>
  /// As with every HandleRef parameter, the wrapper stays reachable until the call returns, so its
  /// finalizer cannot run during it.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_keyboard_toggles")]
  public static extern void set_keyboard_toggles(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_keyboard_language")]
  public static extern void set_keyboard_language(string jarg1);

  /// <summary>
  /// Mouse input: a button goes with four ints, position and scroll with two ints each, and the
  /// scroll multiplier with two floats.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_send_mouse_button")]
  public static extern void send_mouse_button(int jarg1, int jarg2, int jarg3, int jarg4);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_send_mouse_position")]
  public static extern void send_mouse_position(int jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_mouse_scroll_multiplier")]
  public static extern void set_mouse_scroll_multiplier(float jarg1, float jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_send_mouse_scroll")]
  public static extern void send_mouse_scroll(int jarg1, int jarg2);

  /// <summary>
  /// Session settings passed by value: log level and video pathway as int, the SCTP peer path as a
  /// string, and dirty-rectangle display as a bool.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_log_level")]
  public static extern void set_log_level(int jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_sctp_peer_path")]
  public static extern void set_sctp_peer_path(string jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_video_in_pathway")]
  public static extern void set_video_in_pathway(int jarg1);

  /// <summary>
  /// get_metrics returns nothing and takes a native object, so any data it yields comes back
  /// through that object.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_get_metrics")]
  public static extern void get_metrics(HandleRef jarg1);

  /// <summary>
  /// Polling counterparts of the host state and network state callbacks, both returning int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_get_host_state")]
  public static extern int cgcl_get_host_state();

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_get_network_state")]
  public static extern int cgcl_get_network_state();

  /// <summary>
  /// Takes two ints and returns an int, the same type as the RESIZE_ constants.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_request_size")]
  public static extern int request_size(int jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_show_dirty_rects")]
  public static extern void set_show_dirty_rects(bool jarg1);

  /// <summary>
  /// Takes a byte, a raw address, three uints and a native object, and returns a raw address. An
  /// IntPtr keeps nothing alive, so the memory behind the second argument must stay valid for the
  /// whole call.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_normalize_cursor")]
  public static extern IntPtr normalize_cursor(byte jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, HandleRef jarg6);

  /// <summary>
  /// Takes and returns nothing.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cleanup")]
  public static extern void cleanup();

  /// <summary>
  /// set_option passes two strings. get_option passes two strings and a native object and returns
  /// only a BOOL, so any value it yields has to come back through that object.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_option")]
  public static extern bool set_option(string jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_get_option")]
  public static extern bool get_option(string jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// set_dynamic_configuration takes one string; get_dynamic_configuration takes a string and a
  /// native object, with the same BOOL result.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_set_dynamic_configuration")]
  public static extern bool set_dynamic_configuration(string jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_get_dynamic_configuration")]
  public static extern bool get_dynamic_configuration(string jarg1, HandleRef jarg2);

  /// <summary>
  /// Audio out: a propose callback and a confirm callback are registered separately; the three
  /// calls after them each pass one native object and return an int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_propose_audio_out_properties_callback")]
  public static extern int cgcl_register_propose_audio_out_properties_callback(CsCallback_CGCLProposeAudioPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_confirm_audio_out_properties_callback")]
  public static extern int cgcl_register_confirm_audio_out_properties_callback(CsCallback_CGCLConfirmAudioPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_propose_audio_out_properties")]
  public static extern int cgcl_propose_audio_out_properties(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_require_audio_out_properties")]
  public static extern int cgcl_require_audio_out_properties(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_exchange_audio_out_properties")]
  public static extern int cgcl_exchange_audio_out_properties(HandleRef jarg1);

  /// <summary>
  /// Audio in uses the same propose and confirm delegate types as audio out, but has only a propose
  /// call.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_propose_audio_in_properties_callback")]
  public static extern int cgcl_register_propose_audio_in_properties_callback(CsCallback_CGCLProposeAudioPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_confirm_audio_in_properties_callback")]
  public static extern int cgcl_register_confirm_audio_in_properties_callback(CsCallback_CGCLConfirmAudioPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_propose_audio_in_properties")]
  public static extern int cgcl_propose_audio_in_properties(HandleRef jarg1);

  /// <summary>
  /// Three more audio in callbacks, for acquire, release and rescind, each with its own delegate
  /// type.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_acquire_actuated_audio_in_callback")]
  public static extern int cgcl_register_acquire_actuated_audio_in_callback(CsCallback_CGCLAcquireActuatedAudioInCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_release_actuated_audio_in_callback")]
  public static extern int cgcl_register_release_actuated_audio_in_callback(CsCallback_CGCLReleaseActuatedAudioInCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_rescind_actuated_audio_in_callback")]
  public static extern int cgcl_register_rescind_actuated_audio_in_callback(CsCallback_CGCLRescindActuatedAudioInCallback jarg1);

  /// <summary>
  /// Both audio senders take a raw address and a uint; the memory behind the address must stay
  /// valid, pinned or native, until the call returns.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_send_audio_in")]
  public static extern int cgcl_send_audio_in(IntPtr jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_send_audio")]
  public static extern int cgcl_send_audio(IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Video in comes in two forms: an array form with its own callbacks, whose propose call adds a
  /// uint beside the native object, and a single form further down.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_propose_video_in_properties_array_callback")]
  public static extern int cgcl_register_propose_video_in_properties_array_callback(CsCallback_CGCLProposeVideoPropertiesArrayCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_confirm_video_in_properties_array_callback")]
  public static extern int cgcl_register_confirm_video_in_properties_array_callback(CsCallback_CGCLConfirmVideoPropertiesArrayCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_propose_video_in_properties_array")]
  public static extern int cgcl_propose_video_in_properties_array(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Takes no arguments and returns an int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_send_reconnect_acknowledgement")]
  public static extern int send_reconnect_acknowledgement();

  /// <summary>
  /// Single-properties counterparts of the array callbacks above.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_propose_video_in_properties_callback")]
  public static extern int cgcl_register_propose_video_in_properties_callback(CsCallback_CGCLProposeVideoPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_confirm_video_in_properties_callback")]
  public static extern int cgcl_register_confirm_video_in_properties_callback(CsCallback_CGCLConfirmVideoPropertiesCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_propose_video_in_properties")]
  public static extern int cgcl_propose_video_in_properties(HandleRef jarg1);

  /// <summary>
  /// Acquire, release and rescind callbacks for video in, matching the audio in set.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_acquire_actuated_video_in_callback")]
  public static extern int cgcl_register_acquire_actuated_video_in_callback(CsCallback_CGCLAcquireActuatedVideoInCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_release_actuated_video_in_callback")]
  public static extern int cgcl_register_release_actuated_video_in_callback(CsCallback_CGCLReleaseActuatedVideoInCallback jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_register_rescind_actuated_video_in_callback")]
  public static extern int cgcl_register_rescind_actuated_video_in_callback(CsCallback_CGCLRescindActuatedVideoInCallback jarg1);

  /// <summary>
  /// cgcl_send_video_in passes one native object; the localized form passes two native objects and
  /// a uint.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_send_video_in")]
  public static extern int cgcl_send_video_in(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_cgcl_send_video_in_localized")]
  public static extern int cgcl_send_video_in_localized(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// Field accessors follow one pattern: each field has a _set that takes the struct's HandleRef
  /// and the value, and a _get that returns the value; delete_ frees the struct. Every
  /// CGCLAudioProperties field, bigEndian included, is an int.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLAudioProperties")]
  public static extern void delete_CGCLAudioProperties(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_encoding_set")]
  public static extern void CGCLAudioProperties_encoding_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_encoding_get")]
  public static extern int CGCLAudioProperties_encoding_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_bigEndian_set")]
  public static extern void CGCLAudioProperties_bigEndian_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_bigEndian_get")]
  public static extern int CGCLAudioProperties_bigEndian_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_bitsPerSample_set")]
  public static extern void CGCLAudioProperties_bitsPerSample_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_bitsPerSample_get")]
  public static extern int CGCLAudioProperties_bitsPerSample_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_sampleRate_set")]
  public static extern void CGCLAudioProperties_sampleRate_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_sampleRate_get")]
  public static extern int CGCLAudioProperties_sampleRate_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_numberOfChannels_set")]
  public static extern void CGCLAudioProperties_numberOfChannels_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_numberOfChannels_get")]
  public static extern int CGCLAudioProperties_numberOfChannels_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_frameSize_set")]
  public static extern void CGCLAudioProperties_frameSize_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLAudioProperties_frameSize_get")]
  public static extern int CGCLAudioProperties_frameSize_get(HandleRef jarg1);

  /// <summary>
  /// As with the wrapper classes in this document, whoever owns the address new_ returns passes it
  /// to delete_ exactly once; the later new_/delete_ pairs work the same way.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLAudioProperties")]
  public static extern IntPtr new_CGCLAudioProperties();

  /// <summary>
  /// CGCLConnectionParams: most fields are strings, written and read as native strings; width and
  /// height are int, and screen_layout is a nested native object.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLConnectionParams")]
  public static extern void delete_CGCLConnectionParams(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_websocket_addr_set")]
  public static extern void CGCLConnectionParams_websocket_addr_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_websocket_addr_get")]
  public static extern string CGCLConnectionParams_websocket_addr_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_session_id_set")]
  public static extern void CGCLConnectionParams_session_id_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_session_id_get")]
  public static extern string CGCLConnectionParams_session_id_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_addr_set")]
  public static extern void CGCLConnectionParams_turn_addr_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_addr_get")]
  public static extern string CGCLConnectionParams_turn_addr_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_user_set")]
  public static extern void CGCLConnectionParams_turn_user_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_user_get")]
  public static extern string CGCLConnectionParams_turn_user_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_creds_set")]
  public static extern void CGCLConnectionParams_turn_creds_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_turn_creds_get")]
  public static extern string CGCLConnectionParams_turn_creds_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_cgs_id_set")]
  public static extern void CGCLConnectionParams_cgs_id_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_cgs_id_get")]
  public static extern string CGCLConnectionParams_cgs_id_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_addr_set")]
  public static extern void CGCLConnectionParams_host_addr_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_addr_get")]
  public static extern string CGCLConnectionParams_host_addr_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_domain_set")]
  public static extern void CGCLConnectionParams_host_domain_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_domain_get")]
  public static extern string CGCLConnectionParams_host_domain_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_username_set")]
  public static extern void CGCLConnectionParams_host_username_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_username_get")]
  public static extern string CGCLConnectionParams_host_username_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_password_set")]
  public static extern void CGCLConnectionParams_host_password_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_password_get")]
  public static extern string CGCLConnectionParams_host_password_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_version_set")]
  public static extern void CGCLConnectionParams_host_version_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_host_version_get")]
  public static extern string CGCLConnectionParams_host_version_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_auth_blob_set")]
  public static extern void CGCLConnectionParams_auth_blob_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_auth_blob_get")]
  public static extern string CGCLConnectionParams_auth_blob_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_config_file_set")]
  public static extern void CGCLConnectionParams_config_file_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_config_file_get")]
  public static extern string CGCLConnectionParams_config_file_get(HandleRef jarg1);

  /// <summary>
  /// Width and height here are int, while CGCLScreen below uses uint for its sizes.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_width_set")]
  public static extern void CGCLConnectionParams_width_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_width_get")]
  public static extern int CGCLConnectionParams_width_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_height_set")]
  public static extern void CGCLConnectionParams_height_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_height_get")]
  public static extern int CGCLConnectionParams_height_get(HandleRef jarg1);

  /// <summary>
  /// screen_layout_set takes the layout's HandleRef, but screen_layout_get returns only a raw
  /// address; any wrapper built on that address decides whether it owns the memory.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_screen_layout_set")]
  public static extern void CGCLConnectionParams_screen_layout_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLConnectionParams_screen_layout_get")]
  public static extern IntPtr CGCLConnectionParams_screen_layout_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLConnectionParams")]
  public static extern IntPtr new_CGCLConnectionParams();

  /// <summary>
  /// CGCLDirtyRectangle: x and y are signed int, width and height unsigned uint.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLDirtyRectangle")]
  public static extern void delete_CGCLDirtyRectangle(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_x_set")]
  public static extern void CGCLDirtyRectangle_x_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_x_get")]
  public static extern int CGCLDirtyRectangle_x_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_y_set")]
  public static extern void CGCLDirtyRectangle_y_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_y_get")]
  public static extern int CGCLDirtyRectangle_y_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_width_set")]
  public static extern void CGCLDirtyRectangle_width_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_width_get")]
  public static extern uint CGCLDirtyRectangle_width_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_height_set")]
  public static extern void CGCLDirtyRectangle_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLDirtyRectangle_height_get")]
  public static extern uint CGCLDirtyRectangle_height_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLDirtyRectangle")]
  public static extern IntPtr new_CGCLDirtyRectangle();

  /// <summary>
  /// CGCLFrameBuffer: buffer is a raw address, while stride and pixel_format are int, pixel_format
  /// having the same type as COLOR_BGRX_get.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLFrameBuffer")]
  public static extern void delete_CGCLFrameBuffer(HandleRef jarg1);

  /// <summary>
  /// An IntPtr passed here keeps nothing alive, so the memory behind it must outlive every native
  /// use of it.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_buffer_set")]
  public static extern void CGCLFrameBuffer_buffer_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_buffer_get")]
  public static extern IntPtr CGCLFrameBuffer_buffer_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_stride_set")]
  public static extern void CGCLFrameBuffer_stride_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_stride_get")]
  public static extern int CGCLFrameBuffer_stride_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_pixel_format_set")]
  public static extern void CGCLFrameBuffer_pixel_format_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLFrameBuffer_pixel_format_get")]
  public static extern int CGCLFrameBuffer_pixel_format_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLFrameBuffer")]
  public static extern IntPtr new_CGCLFrameBuffer();

  /// <summary>
  /// CGCLMetrics: fps is an int; mean RTT, mean loss percentage and bandwidth are doubles.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLMetrics")]
  public static extern void delete_CGCLMetrics(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_fps_set")]
  public static extern void CGCLMetrics_fps_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_fps_get")]
  public static extern int CGCLMetrics_fps_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_mean_rtt_set")]
  public static extern void CGCLMetrics_mean_rtt_set(HandleRef jarg1, double jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_mean_rtt_get")]
  public static extern double CGCLMetrics_mean_rtt_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_mean_loss_percentage_set")]
  public static extern void CGCLMetrics_mean_loss_percentage_set(HandleRef jarg1, double jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_mean_loss_percentage_get")]
  public static extern double CGCLMetrics_mean_loss_percentage_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_bw_mbps_set")]
  public static extern void CGCLMetrics_bw_mbps_set(HandleRef jarg1, double jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLMetrics_bw_mbps_get")]
  public static extern double CGCLMetrics_bw_mbps_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLMetrics")]
  public static extern IntPtr new_CGCLMetrics();

  /// <summary>
  /// CGCLScreen has the same signed position and unsigned size as CGCLDirtyRectangle.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLScreen")]
  public static extern void delete_CGCLScreen(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_x_set")]
  public static extern void CGCLScreen_x_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_x_get")]
  public static extern int CGCLScreen_x_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_y_set")]
  public static extern void CGCLScreen_y_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_y_get")]
  public static extern int CGCLScreen_y_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_width_set")]
  public static extern void CGCLScreen_width_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_width_get")]
  public static extern uint CGCLScreen_width_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_height_set")]
  public static extern void CGCLScreen_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreen_height_get")]
  public static extern uint CGCLScreen_height_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLScreen")]
  public static extern IntPtr new_CGCLScreen();

  /// <summary>
  /// CGCLScreenLayout: the screens member goes in as a HandleRef and comes back as a raw address;
  /// number_of_screens and flags are uint.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLScreenLayout")]
  public static extern void delete_CGCLScreenLayout(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_screens_set")]
  public static extern void CGCLScreenLayout_screens_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_screens_get")]
  public static extern IntPtr CGCLScreenLayout_screens_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_number_of_screens_set")]
  public static extern void CGCLScreenLayout_number_of_screens_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_number_of_screens_get")]
  public static extern uint CGCLScreenLayout_number_of_screens_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_flags_set")]
  public static extern void CGCLScreenLayout_flags_set(HandleRef jarg1, uint jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLScreenLayout_flags_get")]
  public static extern uint CGCLScreenLayout_flags_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLScreenLayout")]
  public static extern IntPtr new_CGCLScreenLayout();

  /// <summary>
  /// CGCLVideoProperties has only int width and height.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_CGCLVideoProperties")]
  public static extern void delete_CGCLVideoProperties(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_width_set")]
  public static extern void CGCLVideoProperties_width_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_width_get")]
  public static extern int CGCLVideoProperties_width_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_height_set")]
  public static extern void CGCLVideoProperties_height_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_CGCLVideoProperties_height_get")]
  public static extern int CGCLVideoProperties_height_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_CGCLVideoProperties")]
  public static extern IntPtr new_CGCLVideoProperties();

  /// <summary>
  /// KeyboardToggleState has four bool fields, for caps, num, scroll and kana lock, each marshalled
  /// by default as a 4-byte BOOL.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_KeyboardToggleState")]
  public static extern void delete_KeyboardToggleState(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_capsLockOn_set")]
  public static extern void KeyboardToggleState_capsLockOn_set(HandleRef jarg1, bool jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_capsLockOn_get")]
  public static extern bool KeyboardToggleState_capsLockOn_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_numLockOn_set")]
  public static extern void KeyboardToggleState_numLockOn_set(HandleRef jarg1, bool jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_numLockOn_get")]
  public static extern bool KeyboardToggleState_numLockOn_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_scrollLockOn_set")]
  public static extern void KeyboardToggleState_scrollLockOn_set(HandleRef jarg1, bool jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_scrollLockOn_get")]
  public static extern bool KeyboardToggleState_scrollLockOn_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_kanaLockOn_set")]
  public static extern void KeyboardToggleState_kanaLockOn_set(HandleRef jarg1, bool jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_KeyboardToggleState_kanaLockOn_get")]
  public static extern bool KeyboardToggleState_kanaLockOn_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_KeyboardToggleState")]
  public static extern IntPtr new_KeyboardToggleState();

  /// <summary>
  /// Plugin: thunk is a raw address, channel_id an int and channel_name a string; init and inbound
  /// are written with a HandleRef but read back as raw addresses.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_Plugin")]
  public static extern void delete_Plugin(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_thunk_set")]
  public static extern void Plugin_thunk_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_thunk_get")]
  public static extern IntPtr Plugin_thunk_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_channel_id_set")]
  public static extern void Plugin_channel_id_set(HandleRef jarg1, int jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_channel_id_get")]
  public static extern int Plugin_channel_id_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_channel_name_set")]
  public static extern void Plugin_channel_name_set(HandleRef jarg1, string jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_channel_name_get")]
  public static extern string Plugin_channel_name_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_init_set")]
  public static extern void Plugin_init_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_init_get")]
  public static extern IntPtr Plugin_init_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_inbound_set")]
  public static extern void Plugin_inbound_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_Plugin_inbound_get")]
  public static extern IntPtr Plugin_inbound_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_Plugin")]
  public static extern IntPtr new_Plugin();

  /// <summary>
  /// PluginClientCallbacks: app_context is an untyped raw address, while the reliable, unreliable
  /// and log members are written with HandleRefs and read back as raw addresses.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_delete_PluginClientCallbacks")]
  public static extern void delete_PluginClientCallbacks(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_app_context_set")]
  public static extern void PluginClientCallbacks_app_context_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_app_context_get")]
  public static extern IntPtr PluginClientCallbacks_app_context_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_outbound_reliable_set")]
  public static extern void PluginClientCallbacks_outbound_reliable_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_outbound_reliable_get")]
  public static extern IntPtr PluginClientCallbacks_outbound_reliable_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_outbound_unreliable_set")]
  public static extern void PluginClientCallbacks_outbound_unreliable_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_outbound_unreliable_get")]
  public static extern IntPtr PluginClientCallbacks_outbound_unreliable_get(HandleRef jarg1);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_log_set")]
  public static extern void PluginClientCallbacks_log_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("HighlanderWrapper", EntryPoint="CSharp_PluginClientCallbacks_log_get")]
  public static extern IntPtr PluginClientCallbacks_log_get(HandleRef jarg1);

  /// <summary>
  /// Allocates a PluginClientCallbacks; its owner frees the address through
  /// delete_PluginClientCallbacks.
  /// </summary>
  [DllImport("HighlanderWrapper", EntryPoint="CSharp_new_PluginClientCallbacks")]
  public static extern IntPtr new_PluginClientCallbacks();
}
