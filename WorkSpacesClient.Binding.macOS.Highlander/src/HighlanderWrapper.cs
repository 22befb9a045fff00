/*
 * Exposes a native client library to C# as one static class. Each method forwards its arguments to
 * the matching HighlanderWrapperPINVOKE entry point, turning any proxy object into its raw pointer
 * with getCPtr. It returns the native result, wrapping pointers back into proxies only in the
 * array helpers. Those helpers (new, delete, getitem, setitem) build native arrays of CGCLScreen,
 * CGCLFrameBuffer and CGCLVideoProperties; calls such as cgcl_propose_video_in_properties_array
 * then take the first element plus a count. Constants also come from native code, some read on
 * each access and most read once. The class keeps no state and enforces no call order between
 * init, the register_ calls, cgcl_connect and cleanup.
 */
using System;

public class HighlanderWrapper {
  /// <summary>
  /// Asks native code for an array of nelements screens and returns a proxy over it. A zero pointer
  /// becomes null rather than a proxy, so callers must null-check before passing the result to
  /// getitem, setitem or delete_CGCLScreen_Array. All three take this same proxy as ary.
  /// </summary>
  public static CGCLScreen new_CGCLScreen_Array(int nelements) {
    IntPtr cPtr = HighlanderWrapperPINVOKE.new_CGCLScreen_Array(nelements);
      // The proxy is built with false as its second constructor argument, whereas getitem passes
      // true for the element proxies it creates.
      return (cPtr == IntPtr.Zero) ? null : new CGCLScreen(cPtr, false);
  }

  /// <summary>
  /// Only the array's raw pointer reaches native code. The C# proxy itself is not changed here, so
  /// callers should stop using it after this call rather than pass it to getitem or setitem again.
  /// </summary>
  public static void delete_CGCLScreen_Array(CGCLScreen ary) {
    HighlanderWrapperPINVOKE.delete_CGCLScreen_Array(CGCLScreen.getCPtr(ary));
  }

  /// <summary>
  /// Wraps whatever pointer native code returns for index, with no zero-pointer check, unlike
  /// new_CGCLScreen_Array. No bounds check happens in C# either, so keep index within the count
  /// given when the array was created. For an array made with nelements 3, valid indexes are 0, 1
  /// and 2.
  /// </summary>
  public static CGCLScreen CGCLScreen_Array_getitem(CGCLScreen ary, int index) {
      return new CGCLScreen(HighlanderWrapperPINVOKE.CGCLScreen_Array_getitem(CGCLScreen.getCPtr(ary), index), true);
  }

  /// <summary>
  /// Both ary and value cross over as raw pointers, so native code sees the pointer behind value,
  /// not a C# copy of it.
  /// </summary>
  public static void CGCLScreen_Array_setitem(CGCLScreen ary, int index, CGCLScreen value) {
    HighlanderWrapperPINVOKE.CGCLScreen_Array_setitem(CGCLScreen.getCPtr(ary), index, CGCLScreen.getCPtr(value));
    // The setitem helpers are the only calls in this class that poll SWIGPendingException
    // afterwards. If native code recorded an exception during the store, it is retrieved and
    // rethrown here, so a failing store surfaces as a managed exception instead of a silent
    // return.
    if (HighlanderWrapperPINVOKE.SWIGPendingException.Pending) throw HighlanderWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as the screen array: a zero pointer yields null, and the returned proxy is the
  /// ary the other frame-buffer helpers expect.
  /// </summary>
  public static CGCLFrameBuffer new_CGCLFrameBuffer_Array(int nelements) {
    IntPtr cPtr = HighlanderWrapperPINVOKE.new_CGCLFrameBuffer_Array(nelements);
      return (cPtr == IntPtr.Zero) ? null : new CGCLFrameBuffer(cPtr, false);
  }

  public static void delete_CGCLFrameBuffer_Array(CGCLFrameBuffer ary) {
    HighlanderWrapperPINVOKE.delete_CGCLFrameBuffer_Array(CGCLFrameBuffer.getCPtr(ary));
  }

  /// <summary>
  /// As with screens, no zero-pointer or bounds check is made before the element proxy is built.
  /// </summary>
  public static CGCLFrameBuffer CGCLFrameBuffer_Array_getitem(CGCLFrameBuffer ary, int index) {
      return new CGCLFrameBuffer(HighlanderWrapperPINVOKE.CGCLFrameBuffer_Array_getitem(CGCLFrameBuffer.getCPtr(ary), index), true);
  }

  public static void CGCLFrameBuffer_Array_setitem(CGCLFrameBuffer ary, int index, CGCLFrameBuffer value) {
    HighlanderWrapperPINVOKE.CGCLFrameBuffer_Array_setitem(CGCLFrameBuffer.getCPtr(ary), index, CGCLFrameBuffer.getCPtr(value));
    if (HighlanderWrapperPINVOKE.SWIGPendingException.Pending) throw HighlanderWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A CGCLVideoProperties array built here can be handed to
  /// cgcl_propose_video_in_properties_array. That call takes this first-element proxy plus a
  /// separate count, because the proxy carries no length.
  /// </summary>
  public static CGCLVideoProperties new_CGCLVideoProperties_Array(int nelements) {
    IntPtr cPtr = HighlanderWrapperPINVOKE.new_CGCLVideoProperties_Array(nelements);
      return (cPtr == IntPtr.Zero) ? null : new CGCLVideoProperties(cPtr, false);
  }

  public static void delete_CGCLVideoProperties_Array(CGCLVideoProperties ary) {
    HighlanderWrapperPINVOKE.delete_CGCLVideoProperties_Array(CGCLVideoProperties.getCPtr(ary));
  }

  /// <summary>
  /// No bounds check in C#; index must stay below the nelements given to
  /// new_CGCLVideoProperties_Array.
  /// </summary>
  public static CGCLVideoProperties CGCLVideoProperties_Array_getitem(CGCLVideoProperties ary, int index) {
      return new CGCLVideoProperties(HighlanderWrapperPINVOKE.CGCLVideoProperties_Array_getitem(CGCLVideoProperties.getCPtr(ary), index), true);
  }

  public static void CGCLVideoProperties_Array_setitem(CGCLVideoProperties ary, int index, CGCLVideoProperties value) {
    HighlanderWrapperPINVOKE.CGCLVideoProperties_Array_setitem(CGCLVideoProperties.getCPtr(ary), index, CGCLVideoProperties.getCPtr(value));
    if (HighlanderWrapperPINVOKE.SWIGPendingException.Pending) throw HighlanderWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two callbacks arrive as opaque function-pointer wrappers, not delegates, so only their raw
  /// pointers reach native code. The method returns nothing, so success can't be seen here, unlike
  /// control_plugin_register, which reports a bool.
  /// </summary>
  public static void plugin_register(Plugin plugin, SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void init_callback, SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void inbound_callback) {
    HighlanderWrapperPINVOKE.plugin_register(Plugin.getCPtr(plugin), SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void.getCPtr(init_callback), SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void.getCPtr(inbound_callback));
  }

  /// <summary>
  /// Deregisters by an int channel_id rather than by Plugin proxy, unlike
  /// control_plugin_deregister. plugin_register returns no id, so the caller has to obtain
  /// channel_id some other way.
  /// </summary>
  public static void plugin_deregister(int channel_id) {
    HighlanderWrapperPINVOKE.plugin_deregister(channel_id);
  }

  /// <summary>
  /// Takes the same argument types as plugin_register but passes the native bool result back to the
  /// caller.
  /// </summary>
  public static bool control_plugin_register(Plugin arg0, SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void arg1, SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void arg2) {
    return HighlanderWrapperPINVOKE.control_plugin_register(Plugin.getCPtr(arg0), SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void.getCPtr(arg1), SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void.getCPtr(arg2));
  }

  public static bool control_plugin_deregister(Plugin arg0) {
    return HighlanderWrapperPINVOKE.control_plugin_deregister(Plugin.getCPtr(arg0));
  }

  /// <summary>
  /// Properties like this one call their native getter on every access instead of caching. The same
  /// holds for COLOR_BGRX, the CURSOR_ formats and the NOTIFICATION_ bytes below.
  /// </summary>
  public static uint CGCL_SCREEN_LAYOUT_FLAG_ADJUSTED { get {
      return HighlanderWrapperPINVOKE.CGCL_SCREEN_LAYOUT_FLAG_ADJUSTED_get();
    } }

  public static int COLOR_BGRX { get {
      return HighlanderWrapperPINVOKE.COLOR_BGRX_get();
    } }

  public static int CURSOR_MONOCHROME2 { get {
      return HighlanderWrapperPINVOKE.CURSOR_MONOCHROME2_get();
    } }

  public static int CURSOR_ARGB32 { get {
      return HighlanderWrapperPINVOKE.CURSOR_ARGB32_get();
    } }

  public static int CURSOR_MASKEDCOLOR32 { get {
      return HighlanderWrapperPINVOKE.CURSOR_MASKEDCOLOR32_get();
    } }

  /// <summary>
  /// Each static readonly field is filled by a native getter once, during type initialization, no
  /// later than the first read of such a field. If any getter throws, .NET wraps the error in
  /// TypeInitializationException, and the class stays unusable for the rest of the process.
  /// </summary>
  public static readonly int DISCONNECT_REASON_OK = HighlanderWrapperPINVOKE.DISCONNECT_REASON_OK_get();
  public static readonly int DISCONNECT_REASON_ERR = HighlanderWrapperPINVOKE.DISCONNECT_REASON_ERR_get();
  public static readonly int DISCONNECT_HOST_INITIATED = HighlanderWrapperPINVOKE.DISCONNECT_HOST_INITIATED_get();
  public static readonly int NETWORK_STATE_NOT_CONNECTED = HighlanderWrapperPINVOKE.NETWORK_STATE_NOT_CONNECTED_get();
  public static readonly int NETWORK_STATE_CONNECTING = HighlanderWrapperPINVOKE.NETWORK_STATE_CONNECTING_get();
  public static readonly int NETWORK_STATE_CONNECTED = HighlanderWrapperPINVOKE.NETWORK_STATE_CONNECTED_get();
  public static readonly int NETWORK_STATE_CONNECTION_UNKNOWN = HighlanderWrapperPINVOKE.NETWORK_STATE_CONNECTION_UNKNOWN_get();
  public static readonly int NETWORK_STATE_CONTENT_LOST = HighlanderWrapperPINVOKE.NETWORK_STATE_CONTENT_LOST_get();
  public static readonly int NETWORK_STATE_DISCONNECTED_NORMALLY = HighlanderWrapperPINVOKE.NETWORK_STATE_DISCONNECTED_NORMALLY_get();
  public static readonly int NETWORK_STATE_CONTROL_DISCONNECTED_ERROR = HighlanderWrapperPINVOKE.NETWORK_STATE_CONTROL_DISCONNECTED_ERROR_get();
  public static readonly int NETWORK_STATE_CONTENT_BLIP = HighlanderWrapperPINVOKE.NETWORK_STATE_CONTENT_BLIP_get();
  /// <summary>
  /// A second set of connection-state names, separate from the NETWORK_STATE_ set. Nothing in this
  /// class maps one set onto the other.
  /// </summary>
  public static readonly int NOT_CONNECTED = HighlanderWrapperPINVOKE.NOT_CONNECTED_get();
  public static readonly int CONNECTING = HighlanderWrapperPINVOKE.CONNECTING_get();
  public static readonly int CONNECTED = HighlanderWrapperPINVOKE.CONNECTED_get();
  public static readonly int CONNECTION_UNKNOWN = HighlanderWrapperPINVOKE.CONNECTION_UNKNOWN_get();
  public static readonly int RECONNECTING = HighlanderWrapperPINVOKE.RECONNECTING_get();
  public static readonly int CONTENT_LOST = HighlanderWrapperPINVOKE.CONTENT_LOST_get();
  public static readonly int CONTENT_DISCONNECTED_ERROR = HighlanderWrapperPINVOKE.CONTENT_DISCONNECTED_ERROR_get();
  public static readonly int DISCONNECTED_NORMALLY = HighlanderWrapperPINVOKE.DISCONNECTED_NORMALLY_get();
  public static readonly int CONTROL_DISCONNECTED_ERROR = HighlanderWrapperPINVOKE.CONTROL_DISCONNECTED_ERROR_get();
  /// <summary>
  /// Host state codes. Their numbers are not fixed in C#, so compare values such as a
  /// cgcl_get_host_state result against these fields rather than against literal numbers.
  /// </summary>
  public static readonly int HOST_STATE_CODE_INITIAL = HighlanderWrapperPINVOKE.HOST_STATE_CODE_INITIAL_get();
  public static readonly int HOST_STATE_CODE_READY = HighlanderWrapperPINVOKE.HOST_STATE_CODE_READY_get();
  public static readonly int HOST_STATE_CODE_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_ERROR_get();
  public static readonly int HOST_STATE_CODE_OS_AUTH_FAILURE = HighlanderWrapperPINVOKE.HOST_STATE_CODE_OS_AUTH_FAILURE_get();
  public static readonly int HOST_STATE_CODE_LOG_OFF = HighlanderWrapperPINVOKE.HOST_STATE_CODE_LOG_OFF_get();
  public static readonly int HOST_STATE_CODE_SESSION_STEAL = HighlanderWrapperPINVOKE.HOST_STATE_CODE_SESSION_STEAL_get();
  public static readonly int HOST_STATE_CODE_NETWORK_DISCONNECT = HighlanderWrapperPINVOKE.HOST_STATE_CODE_NETWORK_DISCONNECT_get();
  public static readonly int HOST_STATE_CODE_SERVER_CLOSE = HighlanderWrapperPINVOKE.HOST_STATE_CODE_SERVER_CLOSE_get();
  public static readonly int HOST_STATE_CODE_OS_CRYPTO_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_OS_CRYPTO_ERROR_get();
  public static readonly int HOST_STATE_CODE_OS_SESSION_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_OS_SESSION_ERROR_get();
  public static readonly int HOST_STATE_CODE_OS_PROCESS_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_OS_PROCESS_ERROR_get();
  public static readonly int HOST_STATE_CODE_VERSION_MISMATCH = HighlanderWrapperPINVOKE.HOST_STATE_CODE_VERSION_MISMATCH_get();
  public static readonly int HOST_STATE_CODE_INVALID_RECONNECT = HighlanderWrapperPINVOKE.HOST_STATE_CODE_INVALID_RECONNECT_get();
  public static readonly int HOST_STATE_CODE_SCREEN_LOCK = HighlanderWrapperPINVOKE.HOST_STATE_CODE_SCREEN_LOCK_get();
  public static readonly int HOST_STATE_CODE_AUTH_BLOB_EXPIRED = HighlanderWrapperPINVOKE.HOST_STATE_CODE_AUTH_BLOB_EXPIRED_get();
  public static readonly int HOST_STATE_CODE_CONTROL_RECEIVE_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_CONTROL_RECEIVE_ERROR_get();
  public static readonly int HOST_STATE_CODE_HOST_UNREACHABLE_ERROR = HighlanderWrapperPINVOKE.HOST_STATE_CODE_HOST_UNREACHABLE_ERROR_get();
  /// <summary>
  /// Result codes read from native code. CGCL_ERR_GENERAL is declared before CGCL_OK, so field
  /// order says nothing about numeric order or sign.
  /// </summary>
  public static readonly int CGCL_ERR_GENERAL = HighlanderWrapperPINVOKE.CGCL_ERR_GENERAL_get();
  public static readonly int CGCL_OK = HighlanderWrapperPINVOKE.CGCL_OK_get();
  public static readonly int CGCL_ERR_INVALID_STATE = HighlanderWrapperPINVOKE.CGCL_ERR_INVALID_STATE_get();
  public static readonly int CGCL_ERR_INVALID_PARAM = HighlanderWrapperPINVOKE.CGCL_ERR_INVALID_PARAM_get();
  public static readonly int CGCL_ERR_NO_CONNECTION_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_CONNECTION_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_DISCONNECTION_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_DISCONNECTION_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_NETWORK_STATE_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_NETWORK_STATE_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_HOST_STATE_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_HOST_STATE_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_IMAGE_DELTA_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_IMAGE_DELTA_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_AUDIO_DATA_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_AUDIO_DATA_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_MOUSE_CURSOR_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_RESIZE_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_RESIZE_CALLBACK_get();
  public static readonly int CGCL_ERR_NO_NOTIFICATION_CALLBACK = HighlanderWrapperPINVOKE.CGCL_ERR_NO_NOTIFICATION_CALLBACK_get();
  public static readonly int CGCL_ERR_CONFIG_FILE_INACCESSIBLE = HighlanderWrapperPINVOKE.CGCL_ERR_CONFIG_FILE_INACCESSIBLE_get();
  public static readonly int CGCL_ERR_INVALID_CONFIG_FILE = HighlanderWrapperPINVOKE.CGCL_ERR_INVALID_CONFIG_FILE_get();
  public static readonly int RESIZE_OK = HighlanderWrapperPINVOKE.RESIZE_OK_get();
  public static readonly int RESIZE_FAILED = HighlanderWrapperPINVOKE.RESIZE_FAILED_get();
  public static readonly int RESIZE_PENDING = HighlanderWrapperPINVOKE.RESIZE_PENDING_get();

  /// <summary>
  /// These notification constants are bytes, unlike the int fields above.
  /// </summary>
  public static byte NOTIFICATION_START { get {
      return HighlanderWrapperPINVOKE.NOTIFICATION_START_get();
    } }

  public static byte NOTIFICATION_STOP { get {
      return HighlanderWrapperPINVOKE.NOTIFICATION_STOP_get();
    } }

  public static byte NOTIFICATION_NOTIFY { get {
      return HighlanderWrapperPINVOKE.NOTIFICATION_NOTIFY_get();
    } }

  /// <summary>
  /// Only the layout's pointer is passed. The int result comes back as is; nothing here turns a
  /// failure into an exception.
  /// </summary>
  public static int request_screen_layout(CGCLScreenLayout screen_layout) {
    return HighlanderWrapperPINVOKE.request_screen_layout(CGCLScreenLayout.getCPtr(screen_layout));
  }

  /// <summary>
  /// Identifies the frame buffer by screen index alone, with no proxy involved.
  /// </summary>
  public static int release_frame_buffer(int screen_index) {
    return HighlanderWrapperPINVOKE.release_frame_buffer(screen_index);
  }

  /// <summary>
  /// Each register_ method hands its delegate straight to the PINVOKE layer and returns the native
  /// int unchanged. This class stores no reference to the delegate itself.
  /// </summary>
  public static int register_screen_layout_changed_callback(CsCallback_ScreenLayoutChangedCallback arg0) {
    return HighlanderWrapperPINVOKE.register_screen_layout_changed_callback(arg0);
  }

  public static int register_screen_delta_callback(CsCallback_ScreenDeltaCallback arg0) {
    return HighlanderWrapperPINVOKE.register_screen_delta_callback(arg0);
  }

  public static int register_resize_callback(CsCallback_ResizeCallback arg0) {
    return HighlanderWrapperPINVOKE.register_resize_callback(arg0);
  }

  public static int register_mouse_cursor_callback(CsCallback_MouseIconChangedCallback arg0) {
    return HighlanderWrapperPINVOKE.register_mouse_cursor_callback(arg0);
  }

  public static int register_notification_callback(CsCallback_NotificationCallback arg0) {
    return HighlanderWrapperPINVOKE.register_notification_callback(arg0);
  }

  public static int register_image_delta_callback(CsCallback_ImageDeltaCallback arg0) {
    return HighlanderWrapperPINVOKE.register_image_delta_callback(arg0);
  }

  public static int register_audio_data_callback(CsCallback_AudioDataCallback arg0) {
    return HighlanderWrapperPINVOKE.register_audio_data_callback(arg0);
  }

  public static int register_connection_callback(CsCallback_ConnectionCallback arg0) {
    return HighlanderWrapperPINVOKE.register_connection_callback(arg0);
  }

  public static int register_disconnection_callback(CsCallback_DisconnectionCallback arg0) {
    return HighlanderWrapperPINVOKE.register_disconnection_callback(arg0);
  }

  public static int register_network_state_callback(CsCallback_NetworkStateCallback arg0) {
    return HighlanderWrapperPINVOKE.register_network_state_callback(arg0);
  }

  public static int register_hoststate_callback(CsCallback_HostStateCallback arg0) {
    return HighlanderWrapperPINVOKE.register_hoststate_callback(arg0);
  }

  /// <summary>
  /// Only the pointer behind params_ crosses over. The trailing underscore is needed because params
  /// is a C# keyword.
  /// </summary>
  public static int cgcl_connect(CGCLConnectionParams params_) {
    return HighlanderWrapperPINVOKE.cgcl_connect(CGCLConnectionParams.getCPtr(params_));
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so any disconnect outcome must come through the
  /// disconnection or state callbacks or queries.
  /// </summary>
  public static void cgcl_disconnect() {
    HighlanderWrapperPINVOKE.cgcl_disconnect();
  }

  /// <summary>
  /// Passes addresses, session data, STUN settings, credentials and a config path as plain strings,
  /// alongside width, height and use_ecosystem. Its eight callback parameters use the same delegate
  /// types as the register_ methods above. The native result comes back as a string, not an int
  /// code.
  /// </summary>
  public static string init(string cgs_addr, string cgh_addr, string session_id, int width, int height, CsCallback_ConnectionCallback connection_callback, CsCallback_ImageDeltaCallback image_delta_callback, CsCallback_AudioDataCallback audio_data_callback, CsCallback_MouseIconChangedCallback mouse_cursor_callback, CsCallback_ResizeCallback resize_callback, CsCallback_DisconnectionCallback disconnection_callback, CsCallback_NetworkStateCallback network_state_callback, CsCallback_HostStateCallback host_state_callback, string stun_addr, string stun_user, string stun_creds, bool use_ecosystem, string cgs_id, string host_domain, string host_username, string host_password, string auth_blob, string config_file) {
    return HighlanderWrapperPINVOKE.init(cgs_addr, cgh_addr, session_id, width, height, connection_callback, image_delta_callback, audio_data_callback, mouse_cursor_callback, resize_callback, disconnection_callback, network_state_callback, host_state_callback, stun_addr, stun_user, stun_creds, use_ecosystem, cgs_id, host_domain, host_username, host_password, auth_blob, config_file);
  }

  public static string get_version() {
    return HighlanderWrapperPINVOKE.get_version();
  }

  public static void set_vk_type(int type) {
    HighlanderWrapperPINVOKE.set_vk_type(type);
  }

  /// <summary>
  /// isPress is an int rather than a bool and is passed through unchanged; send_mouse_button treats
  /// is_press the same way.
  /// </summary>
  public static void send_key(int key, int isPress) {
    HighlanderWrapperPINVOKE.send_key(key, isPress);
  }

  public static void set_keyboard_toggles(KeyboardToggleState toggle_state) {
    HighlanderWrapperPINVOKE.set_keyboard_toggles(KeyboardToggleState.getCPtr(toggle_state));
  }

  public static void set_keyboard_language(string language_identifier) {
    HighlanderWrapperPINVOKE.set_keyboard_language(language_identifier);
  }

  /// <summary>
  /// The button event carries its own x and y, so no separate send_mouse_position call is needed to
  /// place it.
  /// </summary>
  public static void send_mouse_button(int x, int y, int index, int is_press) {
    HighlanderWrapperPINVOKE.send_mouse_button(x, y, index, is_press);
  }

  public static void send_mouse_position(int x, int y) {
    HighlanderWrapperPINVOKE.send_mouse_position(x, y);
  }

  /// <summary>
  /// The multipliers are floats, while send_mouse_scroll below takes int amounts.
  /// </summary>
  public static void set_mouse_scroll_multiplier(float x, float y) {
    HighlanderWrapperPINVOKE.set_mouse_scroll_multiplier(x, y);
  }

  public static void send_mouse_scroll(int x, int y) {
    HighlanderWrapperPINVOKE.send_mouse_scroll(x, y);
  }

  public static void set_log_level(int level) {
    HighlanderWrapperPINVOKE.set_log_level(level);
  }

  public static void set_sctp_peer_path(string path) {
    HighlanderWrapperPINVOKE.set_sctp_peer_path(path);
  }

  public static void set_video_in_pathway(int pathway) {
    HighlanderWrapperPINVOKE.set_video_in_pathway(pathway);
  }

  /// <summary>
  /// The caller supplies the CGCLMetrics object and the call returns nothing; only its pointer is
  /// passed.
  /// </summary>
  public static void get_metrics(CGCLMetrics metrics) {
    HighlanderWrapperPINVOKE.get_metrics(CGCLMetrics.getCPtr(metrics));
  }

  public static int cgcl_get_host_state() {
    return HighlanderWrapperPINVOKE.cgcl_get_host_state();
  }

  /// <summary>
  /// Returns the native int directly, for comparison against the state fields declared above.
  /// </summary>
  public static int cgcl_get_network_state() {
    return HighlanderWrapperPINVOKE.cgcl_get_network_state();
  }

  /// <summary>
  /// Returns an int status; the RESIZE_ fields above name the outcomes native code reports.
  /// </summary>
  public static int request_size(int width, int height) {
    return HighlanderWrapperPINVOKE.request_size(width, height);
  }

  public static void set_show_dirty_rects(bool show) {
    HighlanderWrapperPINVOKE.set_show_dirty_rects(show);
  }

  /// <summary>
  /// data is a raw IntPtr, and data_size is given separately from width and height, so C# checks
  /// none of them against each other. The returned IntPtr carries no length. ret_size travels as a
  /// pointer wrapper, the only channel besides the return value through which size information can
  /// come back.
  /// </summary>
  public static IntPtr normalize_cursor(byte format, IntPtr data, uint width, uint height, uint data_size, SWIGTYPE_p_int ret_size) {
    return HighlanderWrapperPINVOKE.normalize_cursor(format, data, width, height, data_size, SWIGTYPE_p_int.getCPtr(ret_size));
  }

  public static void cleanup() {
    HighlanderWrapperPINVOKE.cleanup();
  }

  /// <summary>
  /// The bool result is the only status signal; no exception is raised on false.
  /// </summary>
  public static bool set_option(string name, string value) {
    return HighlanderWrapperPINVOKE.set_option(name, value);
  }

  /// <summary>
  /// buffer is a C# string, while buffer_size is passed by pointer rather than by value. The call
  /// reports through its bool result.
  /// </summary>
  public static bool get_option(string name, string buffer, SWIGTYPE_p_size_t buffer_size) {
    return HighlanderWrapperPINVOKE.get_option(name, buffer, SWIGTYPE_p_size_t.getCPtr(buffer_size));
  }

  public static bool set_dynamic_configuration(string configurationBlob) {
    return HighlanderWrapperPINVOKE.set_dynamic_configuration(configurationBlob);
  }

  /// <summary>
  /// Same shape as get_option: a string plus a size passed by pointer, with a bool result.
  /// </summary>
  public static bool get_dynamic_configuration(string configurationBlob, SWIGTYPE_p_size_t buffer_size) {
    return HighlanderWrapperPINVOKE.get_dynamic_configuration(configurationBlob, SWIGTYPE_p_size_t.getCPtr(buffer_size));
  }

  /// <summary>
  /// Audio-out registration takes the same delegate types as the audio-in pair below; only the
  /// entry point differs.
  /// </summary>
  public static int cgcl_register_propose_audio_out_properties_callback(CsCallback_CGCLProposeAudioPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_propose_audio_out_properties_callback(arg0);
  }

  public static int cgcl_register_confirm_audio_out_properties_callback(CsCallback_CGCLConfirmAudioPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_confirm_audio_out_properties_callback(arg0);
  }

  /// <summary>
  /// The propose, require and exchange calls each pass only the pointer of one CGCLAudioProperties
  /// and return the native int.
  /// </summary>
  public static int cgcl_propose_audio_out_properties(CGCLAudioProperties arg0) {
    return HighlanderWrapperPINVOKE.cgcl_propose_audio_out_properties(CGCLAudioProperties.getCPtr(arg0));
  }

  public static int cgcl_require_audio_out_properties(CGCLAudioProperties arg0) {
    return HighlanderWrapperPINVOKE.cgcl_require_audio_out_properties(CGCLAudioProperties.getCPtr(arg0));
  }

  public static int cgcl_exchange_audio_out_properties(CGCLAudioProperties arg0) {
    return HighlanderWrapperPINVOKE.cgcl_exchange_audio_out_properties(CGCLAudioProperties.getCPtr(arg0));
  }

  public static int cgcl_register_propose_audio_in_properties_callback(CsCallback_CGCLProposeAudioPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_propose_audio_in_properties_callback(arg0);
  }

  public static int cgcl_register_confirm_audio_in_properties_callback(CsCallback_CGCLConfirmAudioPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_confirm_audio_in_properties_callback(arg0);
  }

  public static int cgcl_propose_audio_in_properties(CGCLAudioProperties arg0) {
    return HighlanderWrapperPINVOKE.cgcl_propose_audio_in_properties(CGCLAudioProperties.getCPtr(arg0));
  }

  /// <summary>
  /// The acquire, release and rescind registrations each take their own delegate type, mirroring
  /// the video-in trio further down.
  /// </summary>
  public static int cgcl_register_acquire_actuated_audio_in_callback(CsCallback_CGCLAcquireActuatedAudioInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_acquire_actuated_audio_in_callback(arg0);
  }

  public static int cgcl_register_release_actuated_audio_in_callback(CsCallback_CGCLReleaseActuatedAudioInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_release_actuated_audio_in_callback(arg0);
  }

  public static int cgcl_register_rescind_actuated_audio_in_callback(CsCallback_CGCLRescindActuatedAudioInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_rescind_actuated_audio_in_callback(arg0);
  }

  /// <summary>
  /// Only the address and size are passed, so nothing in C# checks that data actually points to
  /// size readable units. The memory must stay valid for the call.
  /// </summary>
  public static int cgcl_send_audio_in(IntPtr data, uint size) {
    return HighlanderWrapperPINVOKE.cgcl_send_audio_in(data, size);
  }

  /// <summary>
  /// Same shape as cgcl_send_audio_in: a raw pointer plus a size, returning the native int.
  /// </summary>
  public static int cgcl_send_audio(IntPtr data, uint size) {
    return HighlanderWrapperPINVOKE.cgcl_send_audio(data, size);
  }

  /// <summary>
  /// Array-based counterparts of the single-properties video-in callbacks registered below.
  /// </summary>
  public static int cgcl_register_propose_video_in_properties_array_callback(CsCallback_CGCLProposeVideoPropertiesArrayCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_propose_video_in_properties_array_callback(arg0);
  }

  public static int cgcl_register_confirm_video_in_properties_array_callback(CsCallback_CGCLConfirmVideoPropertiesArrayCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_confirm_video_in_properties_array_callback(arg0);
  }

  /// <summary>
  /// size travels separately because the CGCLVideoProperties proxy only yields the first element's
  /// pointer.
  /// </summary>
  public static int cgcl_propose_video_in_properties_array(CGCLVideoProperties array, uint size) {
    return HighlanderWrapperPINVOKE.cgcl_propose_video_in_properties_array(CGCLVideoProperties.getCPtr(array), size);
  }

  /// <summary>
  /// Takes no arguments; the int result is returned unchanged.
  /// </summary>
  public static int send_reconnect_acknowledgement() {
    return HighlanderWrapperPINVOKE.send_reconnect_acknowledgement();
  }

  public static int cgcl_register_propose_video_in_properties_callback(CsCallback_CGCLProposeVideoPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_propose_video_in_properties_callback(arg0);
  }

  public static int cgcl_register_confirm_video_in_properties_callback(CsCallback_CGCLConfirmVideoPropertiesCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_confirm_video_in_properties_callback(arg0);
  }

  public static int cgcl_propose_video_in_properties(CGCLVideoProperties arg0) {
    return HighlanderWrapperPINVOKE.cgcl_propose_video_in_properties(CGCLVideoProperties.getCPtr(arg0));
  }

  public static int cgcl_register_acquire_actuated_video_in_callback(CsCallback_CGCLAcquireActuatedVideoInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_acquire_actuated_video_in_callback(arg0);
  }

  public static int cgcl_register_release_actuated_video_in_callback(CsCallback_CGCLReleaseActuatedVideoInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_release_actuated_video_in_callback(arg0);
  }

  public static int cgcl_register_rescind_actuated_video_in_callback(CsCallback_CGCLRescindActuatedVideoInCallback arg0) {
    return HighlanderWrapperPINVOKE.cgcl_register_rescind_actuated_video_in_callback(arg0);
  }

  /// <summary>
  /// Passes only the frame buffer's pointer and returns the native int.
  /// </summary>
  public static int cgcl_send_video_in(CGCLFrameBuffer arg0) {
    return HighlanderWrapperPINVOKE.cgcl_send_video_in(CGCLFrameBuffer.getCPtr(arg0));
  }

  /// <summary>
  /// Like the video-properties array, array is a first-element proxy, and size gives how many
  /// CGCLDirtyRectangle entries follow. No C# check ties size to the array's real length.
  /// </summary>
  public static int cgcl_send_video_in_localized(CGCLFrameBuffer arg0, CGCLDirtyRectangle array, uint size) {
    return HighlanderWrapperPINVOKE.cgcl_send_video_in_localized(CGCLFrameBuffer.getCPtr(arg0), CGCLDirtyRectangle.getCPtr(array), size);
  }

}
