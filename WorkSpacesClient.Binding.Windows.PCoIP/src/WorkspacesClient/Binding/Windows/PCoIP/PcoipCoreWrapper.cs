/*
 * Exposes the PCoIP client core to managed code through static methods that each forward to the
 * PcoipCoreWrapperPINVOKE entry point of the same name. On the way in, proxy arguments become
 * native pointers through getCPtr and enum arguments are cast to int. On the way out, int results
 * are either returned unchanged or cast back to PCoIPCoreError or another enum. Helper groups
 * build native arrays of display settings, touch points and touch options, and native unsigned int
 * cells. Callers fill these and pass them to calls such as pcoip_client_display_topology_request,
 * pcoip_client_touch_send, the statistics getters and the smart card calls. Static readonly fields
 * copy native constants once, when the type is initialized.
 */
namespace WorkSpacesClient.Binding.Windows.PCoIP;

/// <summary>
/// Has no instance members; apart from the static readonly constants it keeps no state, so every
/// method is a thin forwarder and any required call order lies with the native core.
/// </summary>
public class PcoipCoreWrapper {
  /// <summary>
  /// Asks native code for an array of nelements display settings and wraps the returned pointer. A
  /// zero pointer yields null rather than a proxy, so check the result before use. The proxy is
  /// built with false as its second argument, unlike getitem, which passes true;
  /// delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY is the matching release call in this class.
  /// Example: new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(2) gives two slots, which setitem fills at
  /// indices 0 and 1.
  /// </summary>
  public static sPCOIP_CLIENT_DISPLAY_SETTING new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(uint nelements) { nint cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(nelements); sPCOIP_CLIENT_DISPLAY_SETTING ret = (cPtr == System.IntPtr.Zero) ? null : new sPCOIP_CLIENT_DISPLAY_SETTING(cPtr, false); return ret; }
  /// <summary>
  /// Hands only the array's native pointer to the native delete; the managed proxy object still
  /// exists afterwards, so drop every reference to it rather than passing it to getitem, setitem or
  /// pcoip_client_display_topology_request again.
  /// </summary>
  public static void delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(sPCOIP_CLIENT_DISPLAY_SETTING ary) { PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary)); }
  /// <summary>
  /// Wraps the pointer that native getitem returns for index, passing true as the proxy's second
  /// argument. There is no zero-pointer check here and no bounds test on index, so keep index below
  /// the nelements the array was created with; for a two-slot array only 0 and 1 are valid.
  /// </summary>
  public static sPCOIP_CLIENT_DISPLAY_SETTING sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem(sPCOIP_CLIENT_DISPLAY_SETTING ary, uint index) { return new sPCOIP_CLIENT_DISPLAY_SETTING(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary), index), true); }
  /// <summary>
  /// Stores value into slot index through its native pointer, then checks SWIGPendingException: if
  /// the native side recorded an error during the call, it is rethrown here as a managed exception.
  /// Only the three setitem helpers and pcoip_client_mouse_send perform this check.
  /// </summary>
  public static void sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(sPCOIP_CLIENT_DISPLAY_SETTING ary, uint index, sPCOIP_CLIENT_DISPLAY_SETTING value) { PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary), index, sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(value)); if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Same pattern as the display-setting array: null on a zero pointer, false as the proxy's second
  /// argument, released through delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY. A filled array is what
  /// pcoip_client_touch_send takes, with num_touch_points passed alongside it, so that count should
  /// not exceed nelements.
  /// </summary>
  public static sPCOIP_CLIENT_TOUCH_POINT new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(uint nelements) { nint cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(nelements); sPCOIP_CLIENT_TOUCH_POINT ret = (cPtr == System.IntPtr.Zero) ? null : new sPCOIP_CLIENT_TOUCH_POINT(cPtr, false); return ret; }
  public static void delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(sPCOIP_CLIENT_TOUCH_POINT ary) { PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary)); }
  /// <summary>
  /// Index is not range-checked on the managed side; it must stay below the nelements given at
  /// creation.
  /// </summary>
  public static sPCOIP_CLIENT_TOUCH_POINT sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem(sPCOIP_CLIENT_TOUCH_POINT ary, uint index) { return new sPCOIP_CLIENT_TOUCH_POINT(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem(sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary), index), true); }
  /// <summary>
  /// Like the display-setting setitem, surfaces a native error recorded during the store as a
  /// managed exception right after the call.
  /// </summary>
  public static void sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem(sPCOIP_CLIENT_TOUCH_POINT ary, uint index, sPCOIP_CLIENT_TOUCH_POINT value) { PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem(sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary), index, sPCOIP_CLIENT_TOUCH_POINT.getCPtr(value)); if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Touch-option arrays follow the same create, fill, delete sequence as the other two array
  /// types, with a null result when native allocation returns a zero pointer.
  /// </summary>
  public static sPCOIP_CLIENT_TOUCH_OPTION new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(uint nelements) { nint cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(nelements); sPCOIP_CLIENT_TOUCH_OPTION ret = (cPtr == System.IntPtr.Zero) ? null : new sPCOIP_CLIENT_TOUCH_OPTION(cPtr, false); return ret; }
  public static void delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(sPCOIP_CLIENT_TOUCH_OPTION ary) { PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary)); }
  public static sPCOIP_CLIENT_TOUCH_OPTION sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem(sPCOIP_CLIENT_TOUCH_OPTION ary, uint index) { return new sPCOIP_CLIENT_TOUCH_OPTION(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem(sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary), index), true); }
  public static void sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem(sPCOIP_CLIENT_TOUCH_OPTION ary, uint index, sPCOIP_CLIENT_TOUCH_OPTION value) { PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem(sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary), index, sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(value)); if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Allocates a native unsigned int cell and returns a proxy for it, or null when native code
  /// returns a zero pointer. These cells serve as out-parameters for
  /// pcoip_client_env_get_uint_by_name, pcoip_client_session_stats_get and several smart card
  /// calls. Read the result with unsigned_intp_value and free the cell with delete_unsigned_intp.
  /// </summary>
  public static SWIGTYPE_p_unsigned_int new_unsigned_intp() { nint cPtr = PcoipCoreWrapperPINVOKE.new_unsigned_intp(); SWIGTYPE_p_unsigned_int ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false); return ret; }
  /// <summary>
  /// Like new_unsigned_intp, but the cell starts at value; useful where a call takes a pointer to a
  /// preset size, such as reader_name_array_size or atr_length in the smart card calls.
  /// </summary>
  public static SWIGTYPE_p_unsigned_int copy_unsigned_intp(uint value) { nint cPtr = PcoipCoreWrapperPINVOKE.copy_unsigned_intp(value); SWIGTYPE_p_unsigned_int ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false); return ret; }
  /// <summary>
  /// Releases the native cell; the proxy object remains and should not be passed to any call
  /// afterwards.
  /// </summary>
  public static void delete_unsigned_intp(SWIGTYPE_p_unsigned_int obj) { PcoipCoreWrapperPINVOKE.delete_unsigned_intp(SWIGTYPE_p_unsigned_int.getCPtr(obj)); }
  /// <summary>
  /// Writes value into the native cell, so unsigned_intp_assign(p, 5) followed by
  /// unsigned_intp_value(p) gives 5.
  /// </summary>
  public static void unsigned_intp_assign(SWIGTYPE_p_unsigned_int obj, uint value) { PcoipCoreWrapperPINVOKE.unsigned_intp_assign(SWIGTYPE_p_unsigned_int.getCPtr(obj), value); }
  /// <summary>
  /// Reads the cell's current content, so call it only after the native function that fills the
  /// cell has returned.
  /// </summary>
  public static uint unsigned_intp_value(SWIGTYPE_p_unsigned_int obj) { uint ret = PcoipCoreWrapperPINVOKE.unsigned_intp_value(SWIGTYPE_p_unsigned_int.getCPtr(obj)); return ret; }
  public static uint pcoip_client_audio_timestamp_get() { uint ret = PcoipCoreWrapperPINVOKE.pcoip_client_audio_timestamp_get(); return ret; }
  /// <summary>
  /// The callback travels as a native function pointer obtained through getCPtr, not as a managed
  /// object. userArg is forwarded unchanged, and the native result is cast to PCoIPCoreError.
  /// </summary>
  public static PCoIPCoreError pcoip_client_collaboration_info_callback_register(SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void callback, nint userArg) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_collaboration_info_callback_register(SWIGTYPE_p_f_bool_bool_unsigned_int_p_void__void.getCPtr(callback), userArg); return ret; }
  public static PCoIPCoreError pcoip_client_collaboration_show_ui(PCoIPCollaborationUi uiElement) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_collaboration_show_ui((int)uiElement); return ret; }

  /// <summary>
  /// Read once from native code during type initialization, whereas pcoip_core_api_version_get
  /// queries native code on every call. As with every static readonly field here, a failing getter
  /// surfaces as a TypeInitializationException on first use of the class.
  /// </summary>
  public static readonly int PCOIP_CORE_API_VERSION = PcoipCoreWrapperPINVOKE.PCOIP_CORE_API_VERSION_get();

  public static int pcoip_core_api_version_get() { int ret = PcoipCoreWrapperPINVOKE.pcoip_core_api_version_get(); return ret; }
  /// <summary>
  /// enabled is a raw native address handed over unchanged; the int result is returned as is, not
  /// mapped to PCoIPCoreError.
  /// </summary>
  public static int pcoip_client_is_feature_enabled(PCoIPClientFeature feature, nint enabled) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_is_feature_enabled((int)feature, enabled); return ret; }
  /// <summary>
  /// value is a proxy whose native pointer is passed as the bool out-slot; only the outcome code
  /// comes back, cast to PCoIPCoreError.
  /// </summary>
  public static PCoIPCoreError pcoip_client_config_get_bool(PCoIPConfigBool parameter, SWIGTYPE_p_bool value) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_config_get_bool((int)parameter, SWIGTYPE_p_bool.getCPtr(value)); return ret; }
  public static PCoIPCoreError pcoip_client_config_set_bool(PCoIPConfigBool parameter, bool value) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_config_set_bool((int)parameter, value); return ret; }
  /// <summary>
  /// out_val's native pointer is handed over, so pass a cell from new_unsigned_intp and read it
  /// with unsigned_intp_value once the call returns; the int result is the raw native code.
  /// </summary>
  public static int pcoip_client_env_get_uint_by_name(string name, SWIGTYPE_p_unsigned_int out_val) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_env_get_uint_by_name(name, SWIGTYPE_p_unsigned_int.getCPtr(out_val)); return ret; }
  public static int pcoip_client_env_get_max_string_length() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_env_get_max_string_length(); return ret; }
  public static int pcoip_client_env_get_string_by_name(string name, string out_val) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_env_get_string_by_name(name, out_val); return ret; }
  public static int pcoip_client_display_direct_render_is_supported() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_display_direct_render_is_supported(); return ret; }
  public static int pcoip_client_display_direct_render_activate() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_display_direct_render_activate(); return ret; }
  public static int pcoip_client_cursor_overlay_is_supported() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_cursor_overlay_is_supported(); return ret; }
  /// <summary>
  /// enable is a uint forwarded unchanged, so how values other than 0 and 1 are treated rests with
  /// the native side.
  /// </summary>
  public static int pcoip_client_cursor_overlay_enable(uint enable) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_cursor_overlay_enable(enable); return ret; }
  /// <summary>
  /// The callback object is handed to the native layer as is rather than through getCPtr. If it is
  /// a delegate, keep a managed reference to it alive for as long as native code may call it, since
  /// the garbage collector cannot see native references. user_arg is forwarded unchanged.
  /// </summary>
  public static void pcoip_client_cursor_callback_register(CsCallback_pcoip_client_cursor_callback cursor_callback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_cursor_callback_register(cursor_callback, user_arg); }
  public static void pcoip_client_display_set_hotplug(byte video_port, byte hotplug_is_asserted) { PcoipCoreWrapperPINVOKE.pcoip_client_display_set_hotplug(video_port, hotplug_is_asserted); }
  /// <summary>
  /// Only a pointer travels here, with no length, so the native side decides how many bytes it
  /// reads from edid; PCOIP_CLIENT_EDID_MAX_SIZE is also read from native code.
  /// </summary>
  public static void pcoip_client_display_set_edid(byte video_port, SWIGTYPE_p_unsigned_char edid) { PcoipCoreWrapperPINVOKE.pcoip_client_display_set_edid(video_port, SWIGTYPE_p_unsigned_char.getCPtr(edid)); }
  /// <summary>
  /// displays is the head of a native array, typically built with
  /// new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY. Example: for two monitors, create an array of 2,
  /// setitem indices 0 and 1, then pass num_displays 2. num_displays and primary_display are
  /// forwarded without checks, and mode is cast to int.
  /// </summary>
  public static void pcoip_client_display_topology_request(uint num_displays, sPCOIP_CLIENT_DISPLAY_SETTING displays, uint primary_display, PCoIPClientDesktopMode mode) { PcoipCoreWrapperPINVOKE.pcoip_client_display_topology_request(num_displays, sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(displays), primary_display, (int)mode); }
  /// <summary>
  /// Same lifetime rule as the cursor callback: the object is passed directly, so keep any delegate
  /// referenced while registered.
  /// </summary>
  public static void pcoip_client_display_topology_callback_register(CsCallback_pcoip_client_display_topology_callback2 topology_change_cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_display_topology_callback_register(topology_change_cback, user_arg); }
  /// <summary>
  /// Unlike the CsCallback_ registrations, this callback is a native function pointer passed
  /// through getCPtr.
  /// </summary>
  public static void pcoip_client_display_screen_info_callback_register(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void screen_info_get_cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_display_screen_info_callback_register(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void.getCPtr(screen_info_get_cback), user_arg); }
  /// <summary>
  /// buffer is a raw address passed unchanged, together with its width and height in pixels;
  /// rotation is cast to int. Keep the memory at buffer, and any delegate in refresh_callback,
  /// alive while native code may use them. pcoip_client_display_buffer_clear takes the same
  /// display_id.
  /// </summary>
  public static void pcoip_client_display_buffer_set(int display_id, nint buffer, int width_pixels, int height_pixels, PCoIPClientDisplayRotation rotation, CsCallback_pcoip_client_display_buffer_set refresh_callback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_set(display_id, buffer, width_pixels, height_pixels, (int)rotation, refresh_callback, user_arg); }
  /// <summary>
  /// Differs from pcoip_client_display_buffer_set only in the callback, which here is a native
  /// function pointer passed through getCPtr instead of an object handed over directly.
  /// </summary>
  public static void pcoip_client_display_buffer_set_2(int display_id, nint buffer, int width_pixels, int height_pixels, PCoIPClientDisplayRotation rotation, SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void refresh_callback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_set_2(display_id, buffer, width_pixels, height_pixels, (int)rotation, SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void.getCPtr(refresh_callback), user_arg); }
  public static void pcoip_client_display_buffer_clear(int display_id) { PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_clear(display_id); }
  /// <summary>
  /// flag is a byte, while the PCOIP_KEY_* constants below are ints, so a value combined from them
  /// with | needs an explicit (byte) cast before it can be passed.
  /// </summary>
  public static void pcoip_client_keyboard_key_send(uint scan_code, byte flag) { PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_key_send(scan_code, flag); }
  public static void pcoip_client_keyboard_state_callback_register(CsCallback_pcoip_client_keyboard_state_callback kbd_cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_state_callback_register(kbd_cback, user_arg); }
  public static void pcoip_client_keyboard_active_callback_register(CsCallback_pcoip_client_keyboard_active_callback kmp_active_cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_active_callback_register(kmp_active_cback, user_arg); }

  /// <summary>
  /// Both limits are fetched from native code at type initialization rather than being compile-time
  /// constants, so they cannot be used in switch labels or attribute arguments.
  /// </summary>
  public static readonly int PCOIP_CLIENT_EDID_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_EDID_MAX_SIZE_get();
  public static readonly int PCOIP_CLIENT_MAX_PORT = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PORT_get();

  public static bool pcoip_core_api_aws_allowed() { bool ret = PcoipCoreWrapperPINVOKE.pcoip_core_api_aws_allowed(); return ret; }

  /// <summary>
  /// Keyboard lock constants are read as ints from native code and fixed once the type has been
  /// initialized.
  /// </summary>
  public static readonly int PCOIP_CLIENT_KBD_NUM_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_NUM_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_CAPS_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_CAPS_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_SCROLL_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_KANA_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_KANA_LOCK_ON_get();

  public static bool pcoip_core_api_vmware_allowed() { bool ret = PcoipCoreWrapperPINVOKE.pcoip_core_api_vmware_allowed(); return ret; }
  public static bool pcoip_core_api_pcoip_allowed() { bool ret = PcoipCoreWrapperPINVOKE.pcoip_core_api_pcoip_allowed(); return ret; }

  /// <summary>
  /// Key flag constants come from native code as ints; see the byte flag parameter of
  /// pcoip_client_keyboard_key_send.
  /// </summary>
  public static readonly int PCOIP_KEY_UP = PcoipCoreWrapperPINVOKE.PCOIP_KEY_UP_get();
  public static readonly int PCOIP_KEY_DOWN = PcoipCoreWrapperPINVOKE.PCOIP_KEY_DOWN_get();
  public static readonly int PCOIP_KEY_IS_UNICODE = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_UNICODE_get();
  public static readonly int PCOIP_KEY_IS_SCANCODE = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_SCANCODE_get();
  public static readonly int PCOIP_KEY_IS_NUMPAD = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_NUMPAD_get();
  /// <summary>
  /// Length and count limits for connection data, read from native code as ints when the type is
  /// initialized.
  /// </summary>
  public static readonly int PCOIP_CLIENT_MAX_IP_ADDR_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_IP_ADDR_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_HOSTNAME_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_HOSTNAME_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_PORT_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PORT_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_SESSION_ID_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_SESSION_ID_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_CONNECT_TAG_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_CONNECT_TAG_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_UTC_TIME_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_UTC_TIME_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_NUM_ALT_TARGETS = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_NUM_ALT_TARGETS_get();

  /// <summary>
  /// level is cast to int on the way in; the int result is the raw native code, not a
  /// PCoIPCoreError.
  /// </summary>
  public static int pcoip_client_log_init(string file_name_prefix, string path, PCoIPEventLevel level) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_log_init(file_name_prefix, path, (int)level); return ret; }
  public static int pcoip_client_log_level_set(PCoIPEventLevel level) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_log_level_set((int)level); return ret; }
  public static int pcoip_client_log_set_session_log_id(string id) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_log_set_session_log_id(id); return ret; }
  /// <summary>
  /// Casting the native int back to PCoIPEventLevel never throws, so an unexpected native value
  /// becomes an unnamed enum value rather than an error.
  /// </summary>
  public static PCoIPEventLevel pcoip_client_log_level_get() { PCoIPEventLevel ret = (PCoIPEventLevel)PcoipCoreWrapperPINVOKE.pcoip_client_log_level_get(); return ret; }
  /// <summary>
  /// msg, function_name and line_no are forwarded unchanged to the native call.
  /// </summary>
  public static void pcoip_client_log_error_exit(string msg, string function_name, int line_no) { PcoipCoreWrapperPINVOKE.pcoip_client_log_error_exit(msg, function_name, line_no); }

  /// <summary>
  /// Wraps the returned native pointer in a new PCoIPMouseEvent with true as its second argument,
  /// then checks SWIGPendingException. If the native side recorded an error, the already built
  /// proxy is discarded and the error is thrown as a managed exception.
  /// </summary>
  public static PCoIPMouseEvent pcoip_client_mouse_send(PCoIPMouseEvent mouseEvent) { PCoIPMouseEvent ret = new PCoIPMouseEvent(PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send(PCoIPMouseEvent.getCPtr(mouseEvent)), true); if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Coordinates and wheel are signed ints and buttons is a uint, all forwarded unchanged.
  /// </summary>
  public static void pcoip_client_mouse_send_absolute(int x, int y, int wheel, uint buttons) { PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send_absolute(x, y, wheel, buttons); }
  /// <summary>
  /// Takes deltas from the previous position rather than coordinates, with the same wheel and
  /// buttons encoding as the absolute variant.
  /// </summary>
  public static void pcoip_client_mouse_send_relative(int delta_x, int delta_y, int wheel, uint buttons) { PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send_relative(delta_x, delta_y, wheel, buttons); }
  public static void pcoip_client_performance_callback_register(CsCallback_pcoip_client_performance_callback perf_cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_performance_callback_register(perf_cback, user_arg); }
  /// <summary>
  /// data's native pointer is handed over for the native side to fill; the int result is returned
  /// unmapped.
  /// </summary>
  public static int pcoip_client_performance_status_get(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA data) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_performance_status_get(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA.getCPtr(data)); return ret; }
  public static PCoIPEncoderType pcoip_client_encoder_type_get() { PCoIPEncoderType ret = (PCoIPEncoderType)PcoipCoreWrapperPINVOKE.pcoip_client_encoder_type_get(); return ret; }
  public static void pcoip_client_connection_state_callback_register(CsCallback_pcoip_client_connection_state_callback connection_callback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_connection_state_callback_register(connection_callback, user_arg); }
  public static void pcoip_client_standby_mode_callback_register(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void callback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_standby_mode_callback_register(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void.getCPtr(callback), user_arg); }
  /// <summary>
  /// target_data is a raw address and data_size is forwarded beside it unchanged, so data_size must
  /// describe the memory at that address.
  /// </summary>
  public static void pcoip_client_connect_v2(nint target_data, uint data_size, bool is_brokered_connection) { PcoipCoreWrapperPINVOKE.pcoip_client_connect_v2(target_data, data_size, is_brokered_connection); }
  public static void pcoip_client_reconnection_cancel() { PcoipCoreWrapperPINVOKE.pcoip_client_reconnection_cancel(); }
  public static void pcoip_client_disconnect() { PcoipCoreWrapperPINVOKE.pcoip_client_disconnect(); }
  public static void pcoip_client_pause() { PcoipCoreWrapperPINVOKE.pcoip_client_pause(); }
  public static void pcoip_client_resume() { PcoipCoreWrapperPINVOKE.pcoip_client_resume(); }
  /// <summary>
  /// buf is a raw address and len a native size_t cell, so both are handed over as pointers; the
  /// outcome is cast to PCoIPCoreError.
  /// </summary>
  public static PCoIPCoreError pcoip_client_session_info_get(PCOIPClientSessionInfoEnum id, nint buf, SWIGTYPE_p_size_t len) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_session_info_get((int)id, buf, SWIGTYPE_p_size_t.getCPtr(len)); return ret; }
  /// <summary>
  /// buf is a native unsigned int cell, such as one from new_unsigned_intp; read it with
  /// unsigned_intp_value after the call.
  /// </summary>
  public static int pcoip_client_session_stats_get(PCoIPClientStatU32DataEnum id, SWIGTYPE_p_unsigned_int buf) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_session_stats_get((int)id, SWIGTYPE_p_unsigned_int.getCPtr(buf)); return ret; }
  /// <summary>
  /// Extended statistics arrive in a native unsigned long long cell rather than a return value;
  /// display in the next method is a byte.
  /// </summary>
  public static PCoIPCoreError pcoip_client_session_stats_ex_get(PCoIPClientStatExU64DataEnum id, SWIGTYPE_p_unsigned_long_long buf) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_session_stats_ex_get((int)id, SWIGTYPE_p_unsigned_long_long.getCPtr(buf)); return ret; }
  public static PCoIPCoreError pcoip_client_display_stats_ex_get(PCoIPClientStatExDisplayU64DataEnum id, byte display, SWIGTYPE_p_unsigned_long_long buf) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_display_stats_ex_get((int)id, display, SWIGTYPE_p_unsigned_long_long.getCPtr(buf)); return ret; }

  public static readonly int PCOIP_CLIENT_SCARD_MAX_ATR_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_ATR_LENGTH_get();
  public static readonly int PCOIP_CLIENT_SCARD_MAX_NAME_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_NAME_LENGTH_get();
  public static readonly int PCOIP_CLIENT_SCARD_MAX_SERIAL_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_SERIAL_LENGTH_get();
  public static readonly int PCOIP_CLIENT_SCARD_MAX_PIN_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_PIN_LENGTH_get();
  public static readonly int PCOIP_CLIENT_SCARD_MAX_NAME_MS_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_NAME_MS_LENGTH_get();
  public static readonly int PCOIP_CLIENT_SCARD_MAX_CERT_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_MAX_CERT_LENGTH_get();
  /// <summary>
  /// The only string constant here; like the ints, it is read from native code at type
  /// initialization.
  /// </summary>
  public static readonly string PCOIP_CLIENT_GSC_RETURN_ON_NEW_READER = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_GSC_RETURN_ON_NEW_READER_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_UNDEFINED = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_UNDEFINED_get();
  /// <summary>
  /// Protocol constants are ints while preferred_protocols in pcoip_client_scard_connect is a uint,
  /// so combined values need a cast.
  /// </summary>
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_T0 = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_T0_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_T1 = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_T1_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_RAW = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_RAW_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_TX = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_TX_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_DEFAULT = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_DEFAULT_get();
  public static readonly int PCOIP_CLIENT_SCARD_PROTOCOL_OPTIMAL = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_PROTOCOL_OPTIMAL_get();
  /// <summary>
  /// State constants are read as ints from native code when the type is initialized.
  /// </summary>
  public static readonly int PCOIP_CLIENT_SCARD_STATE_UNAWARE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_UNAWARE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_IGNORE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_IGNORE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_CHANGED = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_CHANGED_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_UNKNOWN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_UNKNOWN_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_UNAVAILABLE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_UNAVAILABLE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_EMPTY = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_EMPTY_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_PRESENT = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_PRESENT_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_ATRMATCH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_ATRMATCH_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_EXCLUSIVE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_EXCLUSIVE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_INUSE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_INUSE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_MUTE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_MUTE_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_UNPOWERED = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_UNPOWERED_get();
  public static readonly int PCOIP_CLIENT_SCARD_STATE_ALL = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_SCARD_STATE_ALL_get();
  public static readonly int PCOIP_CLIENT_INVALID_PIN_ATTEMPTS_REMAINING = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_INVALID_PIN_ATTEMPTS_REMAINING_get();

  /// <summary>
  /// context is an out-slot for a native pointer, passed through getCPtr; the later smart card
  /// calls take that context as a plain nint.
  /// </summary>
  public static int pcoip_client_scard_establish_context(ePCOIP_CLIENT_SCARD_SCOPE scope, SWIGTYPE_p_p_void context) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_establish_context((int)scope, SWIGTYPE_p_p_void.getCPtr(context)); return ret; }
  public static int pcoip_client_scard_is_valid_context(nint context) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_is_valid_context(context); return ret; }
  public static int pcoip_client_scard_release_context(nint context) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_release_context(context); return ret; }
  /// <summary>
  /// reader_name_array_size is passed as a native unsigned int cell, so it can carry a preset size,
  /// for example one made with copy_unsigned_intp.
  /// </summary>
  public static int pcoip_client_scard_list_readers(nint context, sPCOIP_CLIENT_SCARD_NAME reader_name_array, SWIGTYPE_p_unsigned_int reader_name_array_size) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_list_readers(context, sPCOIP_CLIENT_SCARD_NAME.getCPtr(reader_name_array), SWIGTYPE_p_unsigned_int.getCPtr(reader_name_array_size)); return ret; }
  /// <summary>
  /// readerstate_array_size is a plain uint passed beside the array's native pointer, so it must
  /// not exceed the number of entries behind that pointer.
  /// </summary>
  public static int pcoip_client_scard_get_status_change(nint context, uint timeout, sPCOIP_CLIENT_SCARD_READERSTATE readerstate_array, uint readerstate_array_size) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_get_status_change(context, timeout, sPCOIP_CLIENT_SCARD_READERSTATE.getCPtr(readerstate_array), readerstate_array_size); return ret; }
  public static int pcoip_client_scard_cancel(nint context) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_cancel(context); return ret; }
  /// <summary>
  /// The card handle comes back through the scard out-slot, and the active protocol through a
  /// native unsigned int cell; the enum arguments are cast to int.
  /// </summary>
  public static int pcoip_client_scard_connect(nint context, string reader_name, ePCOIP_CLIENT_SCARD_SHARE share_mode, uint preferred_protocols, SWIGTYPE_p_p_void scard, SWIGTYPE_p_unsigned_int active_protocol, ePCOIP_CLIENT_SCARD_WAIT wait) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_connect(context, reader_name, (int)share_mode, preferred_protocols, SWIGTYPE_p_p_void.getCPtr(scard), SWIGTYPE_p_unsigned_int.getCPtr(active_protocol), (int)wait); return ret; }
  public static int pcoip_client_scard_reconnect(nint scard, ePCOIP_CLIENT_SCARD_SHARE share_mode, uint preferred_protocols, ePCOIP_CLIENT_SCARD_CONTROL initialization, SWIGTYPE_p_unsigned_int active_protocol, ePCOIP_CLIENT_SCARD_WAIT wait) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_reconnect(scard, (int)share_mode, preferred_protocols, (int)initialization, SWIGTYPE_p_unsigned_int.getCPtr(active_protocol), (int)wait); return ret; }
  public static int pcoip_client_scard_disconnect(nint scard, ePCOIP_CLIENT_SCARD_CONTROL disposition, ePCOIP_CLIENT_SCARD_WAIT wait) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_disconnect(scard, (int)disposition, (int)wait); return ret; }
  /// <summary>
  /// Several outputs come back through separate native cells; atr is a raw address whose capacity
  /// is described by the atr_length cell.
  /// </summary>
  public static int pcoip_client_scard_status(nint scard, sPCOIP_CLIENT_SCARD_NAME reader_name_array, SWIGTYPE_p_unsigned_int reader_name_array_size, SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE state, SWIGTYPE_p_unsigned_int protocol, nint atr, SWIGTYPE_p_unsigned_int atr_length) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_status(scard, sPCOIP_CLIENT_SCARD_NAME.getCPtr(reader_name_array), SWIGTYPE_p_unsigned_int.getCPtr(reader_name_array_size), SWIGTYPE_p_ePCOIP_CLIENT_SCARD_STATE.getCPtr(state), SWIGTYPE_p_unsigned_int.getCPtr(protocol), atr, SWIGTYPE_p_unsigned_int.getCPtr(atr_length)); return ret; }
  public static int pcoip_client_scard_csp_get_certificate_count(nint scard, SWIGTYPE_p_unsigned_int certificate_count) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_csp_get_certificate_count(scard, SWIGTYPE_p_unsigned_int.getCPtr(certificate_count)); return ret; }
  /// <summary>
  /// pin is a raw address with pin_length forwarded beside it; state and attempts_remaining are
  /// filled through native cells.
  /// </summary>
  public static int pcoip_client_scard_csp_verify(nint scard, uint certificate_index, nint pin, uint pin_length, SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE state, SWIGTYPE_p_unsigned_int attempts_remaining, nint supports_pin_pad_reader) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_csp_verify(scard, certificate_index, pin, pin_length, SWIGTYPE_p_ePCOIP_CLIENT_SCARD_SECURITY_STATE.getCPtr(state), SWIGTYPE_p_unsigned_int.getCPtr(attempts_remaining), supports_pin_pad_reader); return ret; }
  public static int pcoip_client_scard_csp_get_certificate(nint scard, uint certificate_index, nint certificate, SWIGTYPE_p_unsigned_int certificate_length, SWIGTYPE_p_unsigned_int certificate_key_size, SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT certificate_format) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_csp_get_certificate(scard, certificate_index, certificate, SWIGTYPE_p_unsigned_int.getCPtr(certificate_length), SWIGTYPE_p_unsigned_int.getCPtr(certificate_key_size), SWIGTYPE_p_ePCOIP_CLIENT_SCARD_X509_FORMAT.getCPtr(certificate_format)); return ret; }
  /// <summary>
  /// hash and signature are raw addresses; hash_length is passed by value, while signature_length
  /// is a native unsigned int cell.
  /// </summary>
  public static int pcoip_client_scard_csp_sign_data(nint scard, uint certificate_index, uint certificate_key_size, ePCOIP_CLIENT_SCARD_HASH_TYPE hash_type, nint hash, uint hash_length, nint signature, SWIGTYPE_p_unsigned_int signature_length) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_scard_csp_sign_data(scard, certificate_index, certificate_key_size, (int)hash_type, hash, hash_length, signature, SWIGTYPE_p_unsigned_int.getCPtr(signature_length)); return ret; }

  /// <summary>
  /// num_touch_points is forwarded unchanged beside the native array from
  /// new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY, so it must not exceed that array's size.
  /// </summary>
  public static void pcoip_client_touch_send(uint num_touch_points, sPCOIP_CLIENT_TOUCH_POINT touch_points) { PcoipCoreWrapperPINVOKE.pcoip_client_touch_send(num_touch_points, sPCOIP_CLIENT_TOUCH_POINT.getCPtr(touch_points)); }
  public static void pcoip_client_usb_enable(uint enable) { PcoipCoreWrapperPINVOKE.pcoip_client_usb_enable(enable); }
  public static int pcoip_client_usb_is_available() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_is_available(); return ret; }
  public static int pcoip_client_usb_protocol_is_activated() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_protocol_is_activated(); return ret; }

  /// <summary>
  /// Rule limit read from native code; the num_rules argument of pcoip_client_usb_configuration is
  /// forwarded unchecked against it.
  /// </summary>
  public static readonly int MAX_VID_PID_RULES = PcoipCoreWrapperPINVOKE.MAX_VID_PID_RULES_get();

  /// <summary>
  /// vid and pid are native unsigned short pointers passed through getCPtr, and num_rules is
  /// forwarded beside them unchanged.
  /// </summary>
  public static int pcoip_client_usb_configuration(bool usb_auto_forward, SWIGTYPE_p_unsigned_short vid, SWIGTYPE_p_unsigned_short pid, uint num_rules) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_configuration(usb_auto_forward, SWIGTYPE_p_unsigned_short.getCPtr(vid), SWIGTYPE_p_unsigned_short.getCPtr(pid), num_rules); return ret; }

  public static readonly int PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE_get();

  /// <summary>
  /// blocklist is passed as a native pointer with size forwarded beside it; the outcome is cast to
  /// PCoIPCoreError.
  /// </summary>
  public static PCoIPCoreError pcoip_client_usb_set_blacklist(Device blocklist, uint size) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_blacklist(Device.getCPtr(blocklist), size); return ret; }
  public static PCoIPCoreError pcoip_client_usb_set_local_termination_blacklist(Device blocklist, uint size) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_local_termination_blacklist(Device.getCPtr(blocklist), size); return ret; }
  public static int pcoip_client_usb_get_show_hid() { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_get_show_hid(); return ret; }
  public static void pcoip_client_usb_set_show_hid(int arg0) { PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_show_hid(arg0); }
  public static void pcoip_client_usb_device_callback_register(CsCallback_pcoip_client_usb_device_callback cback, nint user_arg) { PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_callback_register(cback, user_arg); }
  /// <summary>
  /// device_handle is a uint forwarded unchanged, and pcoip_client_usb_device_release takes the
  /// same handle.
  /// </summary>
  public static int pcoip_client_usb_device_claim(uint device_handle) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_claim(device_handle); return ret; }
  public static int pcoip_client_usb_device_release(uint device_handle) { int ret = PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_release(device_handle); return ret; }
  /// <summary>
  /// data's native pointer is handed over, and the outcome is cast to PCoIPCoreError; the int is
  /// not range-checked, so any native value maps to some PCoIPCoreError.
  /// </summary>
  public static PCoIPCoreError pcoip_client_init(PcoipClientInitData data) { PCoIPCoreError ret = (PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_init(PcoipClientInitData.getCPtr(data)); return ret; }
  /// <summary>
  /// Takes no arguments and returns nothing, so no failure is reported on the managed side.
  /// </summary>
  public static void pcoip_client_exit() { PcoipCoreWrapperPINVOKE.pcoip_client_exit(); }

  /// <summary>
  /// Path and size limits read from native code once, at type initialization.
  /// </summary>
  public static readonly int PCOIP_CLIENT_MAX_PATH_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PATH_LENGTH_get();
  public static readonly int PCOIP_CLIENT_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_SIZE_get();
}
