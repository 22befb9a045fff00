/*
 * Declares the managed entry points into the native PcoipCoreWrapper library, plus the per-thread
 * slot through which native code hands an exception back to managed callers. Every extern is a
 * static call with no managed logic. Native structs come from a new_ function as a bare IntPtr,
 * are read and written through paired _get and _set calls on a HandleRef, and go back through the
 * matching delete_ call. The remaining functions pass plain values, HandleRefs to such structs, or
 * a callback delegate or pointer together with an IntPtr of caller data. SWIGPendingException
 * keeps one shared count and one exception per thread.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke side of the macOS PCoIP binding, as SWIG writes it: one entry point of the native
/// wrapper library per proxy call, named CSharp_ and the C name. Enums cross as int, proxies as
/// their HandleRef.
/// </summary>
class PcoipCoreWrapperPINVOKE {

  /// <summary>
  /// An exception the native side leaves for the managed caller; the wrapper rethrows it after the
  /// call returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception set on one thread is seen only
    /// by Pending and Retrieve on that same thread. The = null initializer runs only once, but
    /// ThreadStatic fields start as null on every thread anyway.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// One count for all threads. Set raises it and Retrieve lowers it, each under a lock on the
    /// PcoipCoreWrapperPINVOKE type, so Pending can skip the thread-local read when no thread has
    /// anything waiting.
    /// </summary>
    private static int numExceptionsPending = 0;

    public static bool Pending {
      get {
        // True only when the shared count is above zero and this thread's own slot is filled.
        // Example: thread A calls Set and the count becomes 1; on thread B the count test passes
        // but B's slot is null, so B gets false.
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      // A second Set on the same thread before a Retrieve means the first exception was never
      // collected. Both end up in an ApplicationException instead: the old one as text in the
      // message, the new one as the inner exception. The slot and count stay unchanged when this
      // throws.
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count is raised, outside the lock. Only the count is shared
      // between threads, so only the count needs the lock.
      pendingException = e;
      lock(typeof(PcoipCoreWrapperPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is waiting for this thread. Otherwise it hands over the exception
    /// and empties the slot, so the next Set on this thread is accepted.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      // Both tests are needed. The count can be above zero because of another thread while this
      // thread's slot is empty, and then nothing is taken and the count is left alone.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // The count drops only when an exception was actually removed, so each successful Set is
          // matched by exactly one decrement.
          lock(typeof(PcoipCoreWrapperPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// HandleRef pairs the native pointer with its managed proxy, which keeps the proxy from being
  /// collected until the native call returns. pid is read as an unsigned 16-bit value.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_Device_pid_get")]
  public static extern ushort Device_pid_get(HandleRef jarg1);

  /// <summary>
  /// Writes straight into the native struct behind jarg1. The ushort type already limits the value
  /// to 0 through 65535, so no range check happens on this side.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_Device_pid_set")]
  public static extern void Device_pid_set(HandleRef jarg1, ushort jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_Device_vid_get")]
  public static extern ushort Device_vid_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_Device_vid_set")]
  public static extern void Device_vid_set(HandleRef jarg1, ushort jarg2);

  /// <summary>
  /// Limits and flags like this one are fetched by a native call rather than fixed in managed code.
  /// The value always matches the loaded library, at the cost of one native call per read.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_MAX_VID_PID_RULES_get")]
  public static extern int MAX_VID_PID_RULES_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_EDID_MAX_SIZE_get")]
  public static extern int PCOIP_CLIENT_EDID_MAX_SIZE_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_KBD_CAPS_LOCK_ON_get")]
  public static extern int PCOIP_CLIENT_KBD_CAPS_LOCK_ON_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_KBD_KANA_LOCK_ON_get")]
  public static extern int PCOIP_CLIENT_KBD_KANA_LOCK_ON_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_KBD_NUM_LOCK_ON_get")]
  public static extern int PCOIP_CLIENT_KBD_NUM_LOCK_ON_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_KBD_SCROLL_LOCK_ON_get")]
  public static extern int PCOIP_CLIENT_KBD_SCROLL_LOCK_ON_get();

  /// <summary>
  /// The MAX_..._LEN values belong to the native side. The string setters for target fields take
  /// any managed string, and nothing in this class checks the text against these limits.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_CONNECT_TAG_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_CONNECT_TAG_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_HOSTNAME_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_HOSTNAME_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_IP_ADDR_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_IP_ADDR_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_NUM_ALT_TARGETS_get")]
  public static extern int PCOIP_CLIENT_MAX_NUM_ALT_TARGETS_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_PATH_LENGTH_get")]
  public static extern int PCOIP_CLIENT_MAX_PATH_LENGTH_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_PORT_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_PORT_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_PORT_get")]
  public static extern int PCOIP_CLIENT_MAX_PORT_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_SESSION_ID_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_SESSION_ID_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_SIZE_get")]
  public static extern int PCOIP_CLIENT_MAX_SIZE_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_MAX_UTC_TIME_LEN_get")]
  public static extern int PCOIP_CLIENT_MAX_UTC_TIME_LEN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE_get")]
  public static extern int PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_CORE_API_VERSION_get")]
  public static extern int PCOIP_CORE_API_VERSION_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_KEY_DOWN_get")]
  public static extern int PCOIP_KEY_DOWN_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_KEY_IS_NUMPAD_get")]
  public static extern int PCOIP_KEY_IS_NUMPAD_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_KEY_IS_SCANCODE_get")]
  public static extern int PCOIP_KEY_IS_SCANCODE_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_KEY_IS_UNICODE_get")]
  public static extern int PCOIP_KEY_IS_UNICODE_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCOIP_KEY_UP_get")]
  public static extern int PCOIP_KEY_UP_get();

  /// <summary>
  /// buttons crosses as one unsigned byte, so it can hold 0 through 255.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_buttons_get")]
  public static extern byte PCoIPMouseEvent_buttons_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_buttons_set")]
  public static extern void PCoIPMouseEvent_buttons_set(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// wheel is a signed 16-bit value, so unlike the buttons byte above it can carry negative
  /// numbers.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_wheel_get")]
  public static extern short PCoIPMouseEvent_wheel_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_wheel_set")]
  public static extern void PCoIPMouseEvent_wheel_set(HandleRef jarg1, short jarg2);

  /// <summary>
  /// x and y are signed ints, so negative positions pass through unchanged.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_x_get")]
  public static extern int PCoIPMouseEvent_x_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_x_set")]
  public static extern void PCoIPMouseEvent_x_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_y_get")]
  public static extern int PCoIPMouseEvent_y_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PCoIPMouseEvent_y_set")]
  public static extern void PCoIPMouseEvent_y_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// For a string return, the marshaller builds a managed string from the native text. The caller
  /// owns its own copy, and later writes to the struct do not change it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_app_name_get")]
  public static extern string PcoipClienAppLoggerInfo_app_name_get(HandleRef jarg1);

  /// <summary>
  /// The string argument becomes a temporary native buffer that exists only for this call. For the
  /// struct to keep the text, the native setter has to copy it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_app_name_set")]
  public static extern void PcoipClienAppLoggerInfo_app_name_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The callback field comes back as a bare IntPtr, while its setter takes a HandleRef. Reading it
  /// gives only an address, never a delegate.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_callback_get")]
  public static extern IntPtr PcoipClienAppLoggerInfo_callback_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_callback_set")]
  public static extern void PcoipClienAppLoggerInfo_callback_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_level_get")]
  public static extern int PcoipClienAppLoggerInfo_level_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_level_set")]
  public static extern void PcoipClienAppLoggerInfo_level_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// user_arg is an opaque pointer passed as IntPtr in both directions; nothing on this side reads
  /// or frees what it points at.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_user_arg_get")]
  public static extern IntPtr PcoipClienAppLoggerInfo_user_arg_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClienAppLoggerInfo_user_arg_set")]
  public static extern void PcoipClienAppLoggerInfo_user_arg_set(HandleRef jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientAuthenticationData_clientCertificatePath_get")]
  public static extern string PcoipClientAuthenticationData_clientCertificatePath_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientAuthenticationData_clientCertificatePath_set")]
  public static extern void PcoipClientAuthenticationData_clientCertificatePath_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientAuthenticationData_clientPrivateKeyPath_get")]
  public static extern string PcoipClientAuthenticationData_clientPrivateKeyPath_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientAuthenticationData_clientPrivateKeyPath_set")]
  public static extern void PcoipClientAuthenticationData_clientPrivateKeyPath_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// activationCodes is stored and read as one native pointer. Its element count lives separately
  /// in numberOfActivationCodes, and nothing here keeps the two in step, so a caller sets both.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_activationCodes_get")]
  public static extern IntPtr PcoipClientInitData_activationCodes_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_activationCodes_set")]
  public static extern void PcoipClientInitData_activationCodes_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_appDataDirectoryPath_get")]
  public static extern string PcoipClientInitData_appDataDirectoryPath_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_appDataDirectoryPath_set")]
  public static extern void PcoipClientInitData_appDataDirectoryPath_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Struct-typed members such as appLoggerInfo and authenticationData come back as raw IntPtr
  /// values into native memory. The IntPtr carries no ownership, so whoever wraps it decides
  /// whether it is ever deleted.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_appLoggerInfo_get")]
  public static extern IntPtr PcoipClientInitData_appLoggerInfo_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_appLoggerInfo_set")]
  public static extern void PcoipClientInitData_appLoggerInfo_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_authenticationData_get")]
  public static extern IntPtr PcoipClientInitData_authenticationData_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_authenticationData_set")]
  public static extern void PcoipClientInitData_authenticationData_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// feature_flags crosses as an unsigned 32-bit value, so every bit, including the top one, passes
  /// through unchanged.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_feature_flags_get")]
  public static extern uint PcoipClientInitData_feature_flags_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_feature_flags_set")]
  public static extern void PcoipClientInitData_feature_flags_set(HandleRef jarg1, uint jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_licServerURL_get")]
  public static extern string PcoipClientInitData_licServerURL_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_licServerURL_set")]
  public static extern void PcoipClientInitData_licServerURL_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The audio device maxima are single unsigned bytes, so values above 255 cannot be expressed
  /// through these setters.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_maxAudioInputDevices_get")]
  public static extern byte PcoipClientInitData_maxAudioInputDevices_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_maxAudioInputDevices_set")]
  public static extern void PcoipClientInitData_maxAudioInputDevices_set(HandleRef jarg1, byte jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_maxAudioOutputDevices_get")]
  public static extern byte PcoipClientInitData_maxAudioOutputDevices_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_maxAudioOutputDevices_set")]
  public static extern void PcoipClientInitData_maxAudioOutputDevices_set(HandleRef jarg1, byte jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_modelId_get")]
  public static extern string PcoipClientInitData_modelId_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_modelId_set")]
  public static extern void PcoipClientInitData_modelId_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// An unsigned 32-bit count paired with the activationCodes pointer above. Nothing here checks it
  /// against the memory that pointer covers.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_numberOfActivationCodes_get")]
  public static extern uint PcoipClientInitData_numberOfActivationCodes_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_numberOfActivationCodes_set")]
  public static extern void PcoipClientInitData_numberOfActivationCodes_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// proxyPort is an unsigned 16-bit value covering 0 through 65535. A target's port, by contrast,
  /// crosses as a string in sPCOIP_CLIENT_TARGET_port_get.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_proxyPort_get")]
  public static extern ushort PcoipClientInitData_proxyPort_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_proxyPort_set")]
  public static extern void PcoipClientInitData_proxyPort_set(HandleRef jarg1, ushort jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_proxyServer_get")]
  public static extern string PcoipClientInitData_proxyServer_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_proxyServer_set")]
  public static extern void PcoipClientInitData_proxyServer_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_usb_whiteblack_list_filename_get")]
  public static extern string PcoipClientInitData_usb_whiteblack_list_filename_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_usb_whiteblack_list_filename_set")]
  public static extern void PcoipClientInitData_usb_whiteblack_list_filename_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// vendorTokenSize and vendorToken are separate fields written by separate calls, so a caller
  /// that changes one makes a second call for the other.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_vendorTokenSize_get")]
  public static extern uint PcoipClientInitData_vendorTokenSize_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_vendorTokenSize_set")]
  public static extern void PcoipClientInitData_vendorTokenSize_set(HandleRef jarg1, uint jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_vendorToken_get")]
  public static extern string PcoipClientInitData_vendorToken_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_PcoipClientInitData_vendorToken_set")]
  public static extern void PcoipClientInitData_vendorToken_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes a uint and returns a native pointer. The other unsigned_intp functions take that pointer
  /// back only as a HandleRef, so it has to be wrapped in a proxy before assign, value or delete
  /// can be called on it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_copy_unsigned_intp")]
  public static extern IntPtr copy_unsigned_intp(uint jarg1);

  /// <summary>
  /// Each delete_ function takes its struct as a HandleRef, while each new_ function returns a bare
  /// IntPtr. A pointer from new_ therefore has to be wrapped before it can reach a getter, setter
  /// or delete_.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_Device")]
  public static extern void delete_Device(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_PCoIPMouseEvent")]
  public static extern void delete_PCoIPMouseEvent(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_PcoipClienAppLoggerInfo")]
  public static extern void delete_PcoipClienAppLoggerInfo(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_PcoipClientAuthenticationData")]
  public static extern void delete_PcoipClientAuthenticationData(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_PcoipClientInitData")]
  public static extern void delete_PcoipClientInitData(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_ALT_TARGETS")]
  public static extern void delete_sPCOIP_CLIENT_ALT_TARGETS(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_CURSOR_LOCATION_DATA")]
  public static extern void delete_sPCOIP_CLIENT_CURSOR_LOCATION_DATA(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_CURSOR_SHAPE_DATA")]
  public static extern void delete_sPCOIP_CLIENT_CURSOR_SHAPE_DATA(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_DISPLAY_SETTING")]
  public static extern void delete_sPCOIP_CLIENT_DISPLAY_SETTING(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY")]
  public static extern void delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_DISPLAY_TOPOLOGY")]
  public static extern void delete_sPCOIP_CLIENT_DISPLAY_TOPOLOGY(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_GATEWAY_TICKET")]
  public static extern void delete_sPCOIP_CLIENT_GATEWAY_TICKET(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA")]
  public static extern void delete_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_TARGET")]
  public static extern void delete_sPCOIP_CLIENT_TARGET(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY")]
  public static extern void delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY")]
  public static extern void delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_uPCOIP_CLIENT_CURSOR_UPDATE_DATA")]
  public static extern void delete_uPCOIP_CLIENT_CURSOR_UPDATE_DATA(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_delete_unsigned_intp")]
  public static extern void delete_unsigned_intp(HandleRef jarg1);

  /// <summary>
  /// The returned IntPtr is the only reference to the new native struct until a proxy wraps it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_Device")]
  public static extern IntPtr new_Device();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_PCoIPMouseEvent")]
  public static extern IntPtr new_PCoIPMouseEvent();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_PcoipClienAppLoggerInfo")]
  public static extern IntPtr new_PcoipClienAppLoggerInfo();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_PcoipClientAuthenticationData")]
  public static extern IntPtr new_PcoipClientAuthenticationData();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_PcoipClientInitData")]
  public static extern IntPtr new_PcoipClientInitData();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_ALT_TARGETS")]
  public static extern IntPtr new_sPCOIP_CLIENT_ALT_TARGETS();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_CURSOR_LOCATION_DATA")]
  public static extern IntPtr new_sPCOIP_CLIENT_CURSOR_LOCATION_DATA();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_CURSOR_SHAPE_DATA")]
  public static extern IntPtr new_sPCOIP_CLIENT_CURSOR_SHAPE_DATA();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_DISPLAY_SETTING")]
  public static extern IntPtr new_sPCOIP_CLIENT_DISPLAY_SETTING();

  /// <summary>
  /// The _ARRAY constructors take an element count as int, unlike the single-struct ones. getitem
  /// and setitem later take an index that nothing on this side compares with that count.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY")]
  public static extern IntPtr new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(int jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_DISPLAY_TOPOLOGY")]
  public static extern IntPtr new_sPCOIP_CLIENT_DISPLAY_TOPOLOGY();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_GATEWAY_TICKET")]
  public static extern IntPtr new_sPCOIP_CLIENT_GATEWAY_TICKET();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA")]
  public static extern IntPtr new_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_TARGET")]
  public static extern IntPtr new_sPCOIP_CLIENT_TARGET();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY")]
  public static extern IntPtr new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(int jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY")]
  public static extern IntPtr new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(int jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_uPCOIP_CLIENT_CURSOR_UPDATE_DATA")]
  public static extern IntPtr new_uPCOIP_CLIENT_CURSOR_UPDATE_DATA();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_new_unsigned_intp")]
  public static extern IntPtr new_unsigned_intp();

  /// <summary>
  /// Takes three structs by HandleRef and an int, and returns void. The return value tells the
  /// caller nothing about the outcome.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_connect")]
  public static extern void pcoip_client_connect(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  /// <summary>
  /// This registration, like display_screen_info and standby_mode, takes the callback as a
  /// HandleRef to an existing native pointer rather than as a managed delegate.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_connection_callback_register")]
  public static extern void pcoip_client_connection_callback_register(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// The CsCallback_ delegate is marshalled to a native function pointer that works only while the
  /// delegate object is alive. The caller has to keep a reference to the delegate for as long as
  /// native code may call it. The IntPtr is passed through as caller data.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_connection_state_callback_register")]
  public static extern void pcoip_client_connection_state_callback_register(CsCallback_pcoip_client_connection_state_callback jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_cursor_callback_register")]
  public static extern void pcoip_client_cursor_callback_register(CsCallback_pcoip_client_cursor_callback jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_disconnect")]
  public static extern void pcoip_client_disconnect();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_buffer_clear")]
  public static extern void pcoip_client_display_buffer_clear(int jarg1);

  /// <summary>
  /// The buffer goes as a bare IntPtr alongside three ints, a delegate and caller data. The
  /// marshaller neither pins nor copies what the IntPtr points at, so the buffer has to stay
  /// allocated and unmoved for as long as native code may use it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_buffer_set")]
  public static extern void pcoip_client_display_buffer_set(int jarg1, IntPtr jarg2, int jarg3, int jarg4, int jarg5, CsCallback_pcoip_client_display_buffer_set jarg6, IntPtr jarg7);

  /// <summary>
  /// Same parameters as pcoip_client_display_buffer_set, except that the callback arrives as a
  /// HandleRef to a native function pointer instead of a managed delegate. No delegate lifetime has
  /// to be managed for it on this side.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_buffer_set_2")]
  public static extern void pcoip_client_display_buffer_set_2(int jarg1, IntPtr jarg2, int jarg3, int jarg4, int jarg5, HandleRef jarg6, IntPtr jarg7);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_screen_info_callback_register")]
  public static extern void pcoip_client_display_screen_info_callback_register(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// jarg1 crosses as a byte, so only 0 through 255 can be given. The data goes as a HandleRef with
  /// no length beside it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_set_edid")]
  public static extern void pcoip_client_display_set_edid(byte jarg1, HandleRef jarg2);

  /// <summary>
  /// Both arguments are single bytes.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_set_hotplug")]
  public static extern void pcoip_client_display_set_hotplug(byte jarg1, byte jarg2);

  /// <summary>
  /// Takes an int, a byte and a struct by HandleRef, and returns an int. The HandleRef keeps the
  /// struct's proxy alive for the whole call.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_stats_ex_get")]
  public static extern int pcoip_client_display_stats_ex_get(int jarg1, byte jarg2, HandleRef jarg3);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_topology_callback_register")]
  public static extern void pcoip_client_display_topology_callback_register(CsCallback_pcoip_client_display_topology_callback2 jarg1, IntPtr jarg2);

  /// <summary>
  /// The HandleRef argument sits between two uints and an int. Argument order must match the native
  /// signature exactly, since nothing checks it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_display_topology_request")]
  public static extern void pcoip_client_display_topology_request(uint jarg1, HandleRef jarg2, uint jarg3, int jarg4);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_encoder_type_get")]
  public static extern int pcoip_client_encoder_type_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_exit")]
  public static extern void pcoip_client_exit();

  /// <summary>
  /// Receives the init data struct by HandleRef. A PcoipClientInitData_ setter called after this
  /// point changes the struct only after init has already received it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_init")]
  public static extern int pcoip_client_init(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_keyboard_active_callback_register")]
  public static extern void pcoip_client_keyboard_active_callback_register(CsCallback_pcoip_client_keyboard_active_callback jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_keyboard_key_send")]
  public static extern void pcoip_client_keyboard_key_send(uint jarg1, byte jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_keyboard_state_callback_register")]
  public static extern void pcoip_client_keyboard_state_callback_register(CsCallback_pcoip_client_keyboard_state_callback jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_log_error_exit")]
  public static extern void pcoip_client_log_error_exit(string jarg1, string jarg2, int jarg3);

  /// <summary>
  /// Both strings become temporary native buffers that live only for the call. The int result is
  /// returned as the native side gives it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_log_init")]
  public static extern int pcoip_client_log_init(string jarg1, string jarg2, int jarg3);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_log_level_get")]
  public static extern int pcoip_client_log_level_get();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_log_level_set")]
  public static extern int pcoip_client_log_level_set(int jarg1);

  /// <summary>
  /// Unlike the absolute and relative mouse calls, this one takes an event struct by HandleRef and
  /// returns an IntPtr. The result is a raw pointer with no type on this side.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_mouse_send")]
  public static extern IntPtr pcoip_client_mouse_send(HandleRef jarg1);

  /// <summary>
  /// The absolute and relative variants have the same shape, three ints and a uint. A call placed
  /// in the wrong one still compiles.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_mouse_send_absolute")]
  public static extern void pcoip_client_mouse_send_absolute(int jarg1, int jarg2, int jarg3, uint jarg4);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_mouse_send_relative")]
  public static extern void pcoip_client_mouse_send_relative(int jarg1, int jarg2, int jarg3, uint jarg4);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_pause")]
  public static extern void pcoip_client_pause();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_performance_callback_register")]
  public static extern void pcoip_client_performance_callback_register(CsCallback_pcoip_client_performance_callback jarg1, IntPtr jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_performance_status_get")]
  public static extern int pcoip_client_performance_status_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_reconnection_cancel")]
  public static extern void pcoip_client_reconnection_cancel();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_resume")]
  public static extern void pcoip_client_resume();

  /// <summary>
  /// The two session stats getters share one signature: an int plus a struct by HandleRef,
  /// returning an int.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_session_stats_ex_get")]
  public static extern int pcoip_client_session_stats_ex_get(int jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_session_stats_get")]
  public static extern int pcoip_client_session_stats_get(int jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_standby_mode_callback_register")]
  public static extern void pcoip_client_standby_mode_callback_register(HandleRef jarg1, IntPtr jarg2);

  /// <summary>
  /// bool parameters use the default P/Invoke marshalling, a 4-byte value with 0 for false and 1
  /// for true. The native parameter therefore has to be a 4-byte integer type, not a 1-byte C bool.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_configuration")]
  public static extern int pcoip_client_usb_configuration(bool jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_device_callback_register")]
  public static extern void pcoip_client_usb_device_callback_register(CsCallback_pcoip_client_usb_device_callback jarg1, IntPtr jarg2);

  /// <summary>
  /// Claim and release take a uint and return an int, each as the native side gives it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_device_claim")]
  public static extern int pcoip_client_usb_device_claim(uint jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_device_release")]
  public static extern int pcoip_client_usb_device_release(uint jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_enable")]
  public static extern void pcoip_client_usb_enable(uint jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_get_show_hid")]
  public static extern int pcoip_client_usb_get_show_hid();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_is_available")]
  public static extern int pcoip_client_usb_is_available();

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_protocol_is_activated")]
  public static extern int pcoip_client_usb_protocol_is_activated();

  /// <summary>
  /// The list goes as a HandleRef to native memory with its element count as a uint. That count is
  /// the only bound the native side receives.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_set_blacklist")]
  public static extern int pcoip_client_usb_set_blacklist(HandleRef jarg1, uint jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_set_local_termination_blacklist")]
  public static extern int pcoip_client_usb_set_local_termination_blacklist(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Takes a plain int, while its getter above returns one, so the setting crosses as an int both
  /// ways rather than as a bool.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_client_usb_set_show_hid")]
  public static extern void pcoip_client_usb_set_show_hid(int jarg1);

  /// <summary>
  /// Takes an int and returns a managed string built from the native text. Each call yields a fresh
  /// string.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_pcoip_disconnect_cause_get_debug_str")]
  public static extern string pcoip_disconnect_cause_get_debug_str(int jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_get")]
  public static extern uint sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_set")]
  public static extern void sPCOIP_CLIENT_ALT_TARGETS_num_alt_targets_set(HandleRef jarg1, uint jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_ALT_TARGETS_valid_get")]
  public static extern int sPCOIP_CLIENT_ALT_TARGETS_valid_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_ALT_TARGETS_valid_set")]
  public static extern void sPCOIP_CLIENT_ALT_TARGETS_valid_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the element at index jarg2 as a raw IntPtr. Nothing here checks the index against the
  /// count given when the array was made.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem")]
  public static extern IntPtr sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The element goes as a HandleRef, so the source struct's proxy stays alive until the native
  /// call has returned.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem")]
  public static extern void sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// topology is a nested struct, read back as IntPtr and written from a HandleRef, the same
  /// pattern as the other struct-typed members.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_topology_get")]
  public static extern IntPtr sPCOIP_CLIENT_DISPLAY_SETTING_topology_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_SETTING_topology_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_SETTING_topology_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The topology geometry fields h, w, x, y, port and rotation all cross as signed ints, so
  /// negative values pass unchanged.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_h_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_port_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_rotation_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_w_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_x_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_get")]
  public static extern int sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_set")]
  public static extern void sPCOIP_CLIENT_DISPLAY_TOPOLOGY_y_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The ticket's create and expiry times cross as strings, so this class does no date handling;
  /// the text passes as it is.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_create_time_get")]
  public static extern string sPCOIP_CLIENT_GATEWAY_TICKET_create_time_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_create_time_set")]
  public static extern void sPCOIP_CLIENT_GATEWAY_TICKET_create_time_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_data_get")]
  public static extern string sPCOIP_CLIENT_GATEWAY_TICKET_data_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_data_set")]
  public static extern void sPCOIP_CLIENT_GATEWAY_TICKET_data_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_get")]
  public static extern string sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_set")]
  public static extern void sPCOIP_CLIENT_GATEWAY_TICKET_expiry_time_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// valid is an int here, not a bool, so any value the native side stores comes back unchanged.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_valid_get")]
  public static extern int sPCOIP_CLIENT_GATEWAY_TICKET_valid_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_GATEWAY_TICKET_valid_set")]
  public static extern void sPCOIP_CLIENT_GATEWAY_TICKET_valid_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The performance summaries are ints and size is a uint; each getter reads one field of the
  /// struct behind jarg1.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_get")]
  public static extern int sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_set")]
  public static extern void sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_packet_loss_summary_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_get")]
  public static extern int sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_set")]
  public static extern void sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_rtt_summary_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_get")]
  public static extern uint sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_set")]
  public static extern void sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_size_set(HandleRef jarg1, uint jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_get")]
  public static extern int sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_set")]
  public static extern void sPCOIP_CLIENT_PERFORMANCE_STATE_DATA_summary_set(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_connect_tag_get")]
  public static extern string sPCOIP_CLIENT_TARGET_connect_tag_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_connect_tag_set")]
  public static extern void sPCOIP_CLIENT_TARGET_connect_tag_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_hostname_get")]
  public static extern string sPCOIP_CLIENT_TARGET_hostname_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_hostname_set")]
  public static extern void sPCOIP_CLIENT_TARGET_hostname_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_ip_addr_get")]
  public static extern string sPCOIP_CLIENT_TARGET_ip_addr_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_ip_addr_set")]
  public static extern void sPCOIP_CLIENT_TARGET_ip_addr_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// A target's port is a string here, while PCOIP_CLIENT_MAX_PORT_get returns an int and proxyPort
  /// is a ushort. The text is passed without conversion.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_port_get")]
  public static extern string sPCOIP_CLIENT_TARGET_port_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_port_set")]
  public static extern void sPCOIP_CLIENT_TARGET_port_set(HandleRef jarg1, string jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_session_id_get")]
  public static extern string sPCOIP_CLIENT_TARGET_session_id_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_session_id_set")]
  public static extern void sPCOIP_CLIENT_TARGET_session_id_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Each target string setter copies its argument into a temporary native buffer for the duration
  /// of the call, like the other string setters.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_sni_get")]
  public static extern string sPCOIP_CLIENT_TARGET_sni_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TARGET_sni_set")]
  public static extern void sPCOIP_CLIENT_TARGET_sni_set(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Same getitem and setitem shape as the display setting array: an element address out as IntPtr,
  /// an element in as HandleRef, and an index nothing here checks.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem")]
  public static extern IntPtr sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem")]
  public static extern void sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem")]
  public static extern IntPtr sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem(HandleRef jarg1, int jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem")]
  public static extern void sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Ten arguments, six of them bool. Under the default 4-byte bool marshalling, each is sent as 0
  /// or 1 in a 4-byte slot. The order has to match the native signature exactly, since nothing here
  /// checks it.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_tera_event_init_defaults_ext")]
  public static extern int tera_event_init_defaults_ext(string jarg1, string jarg2, string jarg3, bool jarg4, bool jarg5, bool jarg6, bool jarg7, bool jarg8, uint jarg9, bool jarg10);

  /// <summary>
  /// Takes and returns plain ints; whatever mode value is passed goes to native code unchanged.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_tera_event_set_filter_mode")]
  public static extern int tera_event_set_filter_mode(int jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_tera_event_set_session_log_id")]
  public static extern void tera_event_set_session_log_id(string jarg1);

  /// <summary>
  /// p_location and p_new_shape are struct pointers, read back as bare IntPtr and written from
  /// HandleRefs.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_get")]
  public static extern IntPtr uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_set")]
  public static extern void uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_get")]
  public static extern IntPtr uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_set")]
  public static extern void uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// A bool return follows the same 4-byte convention: any nonzero native value reads as true.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_get")]
  public static extern bool uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_set")]
  public static extern void uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_set(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// visible is an int rather than a bool, so its values pass through without being squeezed to 0
  /// or 1.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_get")]
  public static extern int uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_get(HandleRef jarg1);

  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_set")]
  public static extern void uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Writes a uint into the cell behind the HandleRef. The proxy must wrap a pointer from
  /// new_unsigned_intp or copy_unsigned_intp, the only functions here that return one.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_unsigned_intp_assign")]
  public static extern void unsigned_intp_assign(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Reads the uint back from the same kind of cell, as a plain unsigned 32-bit value.
  /// </summary>
  [DllImport("PcoipCoreWrapper", EntryPoint="CSharp_unsigned_intp_value")]
  public static extern uint unsigned_intp_value(HandleRef jarg1);

}
