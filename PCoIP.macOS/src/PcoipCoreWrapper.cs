/*
 * Exposes a native client library's functions and constants to C# as static members, and each
 * method forwards one call to PcoipCoreWrapperPINVOKE. Wrapper objects go in as raw pointers
 * through their getCPtr methods, enum arguments go in as int casts, and int results come back cast
 * to enum types. user_arg pointers pass through untouched. Helper families allocate native arrays
 * and single unsigned int cells, whose handles can then be given to calls such as the topology
 * request and the stats queries. Only the array setters and the mouse send check
 * SWIGPendingException after the native call and rethrow what it holds.
 */
using System;

/// <summary>
/// Holds no state except the static readonly constants at the end. Every method is a pass-through,
/// so ordering, threading and lifetime rules come from the native functions, not from this class.
/// </summary>
public class PcoipCoreWrapper {
  /// <summary>
  /// Returns null, not an empty wrapper, when the native allocation yields IntPtr.Zero, so callers
  /// must check for null before using the handle. The wrapper is built with false, while the
  /// getitem methods pass true; what that flag means is decided by the
  /// sPCOIP_CLIENT_DISPLAY_SETTING constructor.
  /// </summary>
  public static sPCOIP_CLIENT_DISPLAY_SETTING new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(int nelements) {
    IntPtr cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(nelements);
    return (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_DISPLAY_SETTING(cPtr, false);
  }

  /// <summary>
  /// Only converts ary with getCPtr and forwards the pointer. The C# wrapper object is left as it
  /// was, so it still holds the same pointer after this call.
  /// </summary>
  public static void delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(sPCOIP_CLIENT_DISPLAY_SETTING ary) {
    PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary));
  }

  /// <summary>
  /// Has no null check and no bounds check. The native result is always wrapped, so this never
  /// returns null even if that result is zero. index goes to the native side unchecked.
  /// </summary>
  public static sPCOIP_CLIENT_DISPLAY_SETTING sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem(sPCOIP_CLIENT_DISPLAY_SETTING ary, int index) {
    return new sPCOIP_CLIENT_DISPLAY_SETTING(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_getitem(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary), index), true);
  }

  /// <summary>
  /// value is passed as a pointer, so what happens to its contents is decided natively. Afterwards,
  /// any exception recorded during the call is retrieved and thrown, so a failure surfaces here as
  /// a C# exception and not as a silent return.
  /// </summary>
  public static void sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(sPCOIP_CLIENT_DISPLAY_SETTING ary, int index, sPCOIP_CLIENT_DISPLAY_SETTING value) {
    PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY_setitem(sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(ary), index, sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(value));
    if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same allocate-or-null pattern as the display setting array. The handle returned
  /// here is the one that getitem, setitem and delete_ for touch points take.
  /// </summary>
  public static SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(int nelements) {
    IntPtr cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(nelements);
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT(cPtr, false);
  }

  public static void delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT ary) {
    PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_POINT_ARRAY(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary));
  }

  /// <summary>
  /// Always wraps the native result with true and never returns null. index is not checked on the
  /// C# side.
  /// </summary>
  public static SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT ary, int index) {
    return new SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_ARRAY_getitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary), index), true);
  }

  /// <summary>
  /// Like the display setting setter, this rethrows an exception recorded during the native call
  /// before returning.
  /// </summary>
  public static void sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT ary, int index, SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT value) {
    PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_POINT_ARRAY_setitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT.getCPtr(ary), index, SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_POINT.getCPtr(value));
    if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Touch option arrays repeat the display setting pattern: null on a zero pointer, a false-flag
  /// wrapper for the array and true-flag wrappers from getitem.
  /// </summary>
  public static SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(int nelements) {
    IntPtr cPtr = PcoipCoreWrapperPINVOKE.new_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(nelements);
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION(cPtr, false);
  }

  public static void delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION ary) {
    PcoipCoreWrapperPINVOKE.delete_sPCOIP_CLIENT_TOUCH_OPTION_ARRAY(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary));
  }

  public static SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION ary, int index) {
    return new SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION(PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_getitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary), index), true);
  }

  /// <summary>
  /// The pending-exception check after the call is what turns a native-side failure into a thrown
  /// exception here.
  /// </summary>
  public static void sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION ary, int index, SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION value) {
    PcoipCoreWrapperPINVOKE.sPCOIP_CLIENT_TOUCH_OPTION_ARRAY_setitem(SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(ary), index, SWIGTYPE_p_sPCOIP_CLIENT_TOUCH_OPTION.getCPtr(value));
    if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gives C# a native unsigned int cell that can be passed wherever a SWIGTYPE_p_unsigned_int is
  /// expected, such as the buf argument of pcoip_client_session_stats_get. Returns null when the
  /// native allocation gives IntPtr.Zero.
  /// </summary>
  public static SWIGTYPE_p_unsigned_int new_unsigned_intp() {
    IntPtr cPtr = PcoipCoreWrapperPINVOKE.new_unsigned_intp();
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false);
  }

  /// <summary>
  /// Same as new_unsigned_intp, except that value is handed to the native side as the starting
  /// content.
  /// </summary>
  public static SWIGTYPE_p_unsigned_int copy_unsigned_intp(uint value) {
    IntPtr cPtr = PcoipCoreWrapperPINVOKE.copy_unsigned_intp(value);
    return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_int(cPtr, false);
  }

  public static void delete_unsigned_intp(SWIGTYPE_p_unsigned_int obj) {
    PcoipCoreWrapperPINVOKE.delete_unsigned_intp(SWIGTYPE_p_unsigned_int.getCPtr(obj));
  }

  /// <summary>
  /// Writes value through the cell's pointer on the native side. No null check is made on obj
  /// before getCPtr is called.
  /// </summary>
  public static void unsigned_intp_assign(SWIGTYPE_p_unsigned_int obj, uint value) {
    PcoipCoreWrapperPINVOKE.unsigned_intp_assign(SWIGTYPE_p_unsigned_int.getCPtr(obj), value);
  }

  /// <summary>
  /// Reads the cell back as a uint. It can be called after a native call that took the cell as a
  /// pointer argument.
  /// </summary>
  public static uint unsigned_intp_value(SWIGTYPE_p_unsigned_int obj) {
    return PcoipCoreWrapperPINVOKE.unsigned_intp_value(SWIGTYPE_p_unsigned_int.getCPtr(obj));
  }

  /// <summary>
  /// Both arguments are bytes, and hotplug_is_asserted is not a bool, so how it is interpreted is
  /// up to the native side.
  /// </summary>
  public static void pcoip_client_display_set_hotplug(byte video_port, byte hotplug_is_asserted) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_set_hotplug(video_port, hotplug_is_asserted);
  }

  /// <summary>
  /// No length travels with edid, so the size of the buffer it points to is not checked here.
  /// </summary>
  public static void pcoip_client_display_set_edid(byte video_port, SWIGTYPE_p_unsigned_char edid) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_set_edid(video_port, SWIGTYPE_p_unsigned_char.getCPtr(edid));
  }

  /// <summary>
  /// displays can take the handle from new_sPCOIP_CLIENT_DISPLAY_SETTING_ARRAY, filled by setitem,
  /// since both use the same wrapper type. num_displays travels separately and is not compared with
  /// the array size here. mode is cast to int, so an undefined PCoIPClientDesktopMode value passes
  /// through unchanged.
  /// </summary>
  public static void pcoip_client_display_topology_request(uint num_displays, sPCOIP_CLIENT_DISPLAY_SETTING displays, uint primary_display, PCoIPClientDesktopMode mode) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_topology_request(num_displays, sPCOIP_CLIENT_DISPLAY_SETTING.getCPtr(displays), primary_display, (int)mode);
  }

  /// <summary>
  /// The callback object is handed over as it is, unlike the SWIGTYPE_p_f registrations, which pass
  /// a raw function pointer taken with getCPtr.
  /// </summary>
  public static void pcoip_client_display_topology_callback_register(CsCallback_pcoip_client_display_topology_callback2 topology_change_cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_topology_callback_register(topology_change_cback, user_arg);
  }

  /// <summary>
  /// The callback here is an opaque function-pointer wrapper, so it is converted with getCPtr
  /// before forwarding.
  /// </summary>
  public static void pcoip_client_display_screen_info_callback_register(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void screen_info_get_cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_screen_info_callback_register(SWIGTYPE_p_f_p_sPCOIP_CLIENT_DISPLAY_SCREEN_INFO_p_void__void.getCPtr(screen_info_get_cback), user_arg);
  }

  /// <summary>
  /// buffer is a raw pointer passed without a byte size. width_pixels and height_pixels describe it
  /// to the native side, and rotation is sent as its int value.
  /// </summary>
  public static void pcoip_client_display_buffer_set(int display_id, IntPtr buffer, int width_pixels, int height_pixels, PCoIPClientDisplayRotation rotation, CsCallback_pcoip_client_display_buffer_set refresh_callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_set(display_id, buffer, width_pixels, height_pixels, (int)rotation, refresh_callback, user_arg);
  }

  /// <summary>
  /// Matches pcoip_client_display_buffer_set, except that refresh_callback is a function-pointer
  /// wrapper converted with getCPtr instead of a CsCallback object.
  /// </summary>
  public static void pcoip_client_display_buffer_set_2(int display_id, IntPtr buffer, int width_pixels, int height_pixels, PCoIPClientDisplayRotation rotation, SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void refresh_callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_set_2(display_id, buffer, width_pixels, height_pixels, (int)rotation, SWIGTYPE_p_f_int_int_int_int_int_unsigned_int_bool_p_void__void.getCPtr(refresh_callback), user_arg);
  }

  public static void pcoip_client_display_buffer_clear(int display_id) {
    PcoipCoreWrapperPINVOKE.pcoip_client_display_buffer_clear(display_id);
  }

  /// <summary>
  /// The native int is cast to PCoIPEncoderType unchecked. C# lets an enum hold a value that none
  /// of its named members has, so a switch on the result needs a default branch.
  /// </summary>
  public static PCoIPEncoderType pcoip_client_encoder_type_get() {
    return (PCoIPEncoderType)PcoipCoreWrapperPINVOKE.pcoip_client_encoder_type_get();
  }

  /// <summary>
  /// The enum goes out as its int value, and the string comes straight from the PINVOKE call with
  /// no null handling here.
  /// </summary>
  public static string pcoip_disconnect_cause_get_debug_str(ePCOIP_DISCONNECT_CAUSE disconnect_reason_cause) {
    return PcoipCoreWrapperPINVOKE.pcoip_disconnect_cause_get_debug_str((int)disconnect_reason_cause);
  }

  /// <summary>
  /// This is one of two connection registrations. This one takes a function-pointer wrapper, and
  /// the next takes a CsCallback object.
  /// </summary>
  public static void pcoip_client_connection_callback_register(SWIGTYPE_p_f_enum_PCoIPClientConnectState_enum_ePCOIP_DISCONNECT_CAUSE_p_void__void connection_callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_connection_callback_register(SWIGTYPE_p_f_enum_PCoIPClientConnectState_enum_ePCOIP_DISCONNECT_CAUSE_p_void__void.getCPtr(connection_callback), user_arg);
  }

  /// <summary>
  /// The callback object and user_arg are forwarded unchanged, with no conversion.
  /// </summary>
  public static void pcoip_client_connection_state_callback_register(CsCallback_pcoip_client_connection_state_callback connection_callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_connection_state_callback_register(connection_callback, user_arg);
  }

  public static void pcoip_client_standby_mode_callback_register(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_standby_mode_callback_register(SWIGTYPE_p_f_enum_PCoIPClientStandbyMode_p_void__void.getCPtr(callback), user_arg);
  }

  /// <summary>
  /// All three struct arguments go as pointers through getCPtr. is_brokered_connection is an int
  /// flag and is passed unchanged.
  /// </summary>
  public static void pcoip_client_connect(sPCOIP_CLIENT_TARGET target, sPCOIP_CLIENT_ALT_TARGETS alt_targets, sPCOIP_CLIENT_GATEWAY_TICKET gateway_ticket, int is_brokered_connection) {
    PcoipCoreWrapperPINVOKE.pcoip_client_connect(sPCOIP_CLIENT_TARGET.getCPtr(target), sPCOIP_CLIENT_ALT_TARGETS.getCPtr(alt_targets), sPCOIP_CLIENT_GATEWAY_TICKET.getCPtr(gateway_ticket), is_brokered_connection);
  }


  public static void pcoip_client_reconnection_cancel() {
    PcoipCoreWrapperPINVOKE.pcoip_client_reconnection_cancel();
  }

  public static void pcoip_client_disconnect() {
    PcoipCoreWrapperPINVOKE.pcoip_client_disconnect();
  }

  public static void pcoip_client_pause() {
    PcoipCoreWrapperPINVOKE.pcoip_client_pause();
  }

  public static void pcoip_client_resume() {
    PcoipCoreWrapperPINVOKE.pcoip_client_resume();
  }

  /// <summary>
  /// Returns the native int status. buf is a pointer parameter, so a cell from new_unsigned_intp
  /// fits it and can be read with unsigned_intp_value after the call.
  /// </summary>
  public static int pcoip_client_session_stats_get(PCoIPClientStatU32DataEnum id, SWIGTYPE_p_unsigned_int buf) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_session_stats_get((int)id, SWIGTYPE_p_unsigned_int.getCPtr(buf));
  }

  /// <summary>
  /// Takes a pointer to a 64-bit cell and casts the native result to SWIGTYPE_PCoIPCoreError.
  /// </summary>
  public static SWIGTYPE_PCoIPCoreError pcoip_client_session_stats_ex_get(PCoIPClientStatExU64DataEnum id, SWIGTYPE_p_unsigned_long_long buf) {
    return (SWIGTYPE_PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_session_stats_ex_get((int)id, SWIGTYPE_p_unsigned_long_long.getCPtr(buf));
  }

  /// <summary>
  /// Adds a byte display index to the 64-bit stats query; the index is not range-checked here.
  /// </summary>
  public static SWIGTYPE_PCoIPCoreError pcoip_client_display_stats_ex_get(PCoIPClientStatExDisplayU64DataEnum id, byte display, SWIGTYPE_p_unsigned_long_long buf) {
    return (SWIGTYPE_PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_display_stats_ex_get((int)id, display, SWIGTYPE_p_unsigned_long_long.getCPtr(buf));
  }

  public static void pcoip_client_usb_enable(uint enable) {
    PcoipCoreWrapperPINVOKE.pcoip_client_usb_enable(enable);
  }

  public static int pcoip_client_usb_is_available() {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_is_available();
  }

  public static int pcoip_client_usb_protocol_is_activated() {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_protocol_is_activated();
  }

  /// <summary>
  /// vid and pid go as raw pointers with num_rules as a separate count. Nothing here checks
  /// num_rules against MAX_VID_PID_RULES.
  /// </summary>
  public static int pcoip_client_usb_configuration(bool usb_auto_forward, SWIGTYPE_p_unsigned_short vid, SWIGTYPE_p_unsigned_short pid, uint num_rules) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_configuration(usb_auto_forward, SWIGTYPE_p_unsigned_short.getCPtr(vid), SWIGTYPE_p_unsigned_short.getCPtr(pid), num_rules);
  }

  /// <summary>
  /// size is passed separately from the blocklist pointer and is not compared with anything on the
  /// C# side.
  /// </summary>
  public static SWIGTYPE_PCoIPCoreError pcoip_client_usb_set_blacklist(Device blocklist, uint size) {
    return (SWIGTYPE_PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_blacklist(Device.getCPtr(blocklist), size);
  }

  /// <summary>
  /// Same shape as pcoip_client_usb_set_blacklist, but it goes to the local termination setter.
  /// </summary>
  public static SWIGTYPE_PCoIPCoreError pcoip_client_usb_set_local_termination_blacklist(Device blocklist, uint size) {
    return (SWIGTYPE_PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_local_termination_blacklist(Device.getCPtr(blocklist), size);
  }

  public static int pcoip_client_usb_get_show_hid() {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_get_show_hid();
  }

  public static void pcoip_client_usb_set_show_hid(int arg0) {
    PcoipCoreWrapperPINVOKE.pcoip_client_usb_set_show_hid(arg0);
  }

  public static void pcoip_client_usb_device_callback_register(CsCallback_pcoip_client_usb_device_callback cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_callback_register(cback, user_arg);
  }

  /// <summary>
  /// device_handle is forwarded as given, and the int result is returned uncast.
  /// </summary>
  public static int pcoip_client_usb_device_claim(uint device_handle) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_claim(device_handle);
  }

  public static int pcoip_client_usb_device_release(uint device_handle) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_usb_device_release(device_handle);
  }

  public static void pcoip_client_cursor_callback_register(CsCallback_pcoip_client_cursor_callback cursor_callback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_cursor_callback_register(cursor_callback, user_arg);
  }

  /// <summary>
  /// The native result is wrapped with true before the pending-exception check. If an exception was
  /// recorded, that new wrapper is dropped and the exception is thrown instead.
  /// </summary>
  public static PCoIPMouseEvent pcoip_client_mouse_send(PCoIPMouseEvent mouseEvent) {
    PCoIPMouseEvent ret = new PCoIPMouseEvent(PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send(PCoIPMouseEvent.getCPtr(mouseEvent)), true);
    if (PcoipCoreWrapperPINVOKE.SWIGPendingException.Pending) throw PcoipCoreWrapperPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Absolute and relative sends differ only in which native function receives the four values,
  /// which pass through unchanged.
  /// </summary>
  public static void pcoip_client_mouse_send_absolute(int x, int y, int wheel, uint buttons) {
    PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send_absolute(x, y, wheel, buttons);
  }

  public static void pcoip_client_mouse_send_relative(int delta_x, int delta_y, int wheel, uint buttons) {
    PcoipCoreWrapperPINVOKE.pcoip_client_mouse_send_relative(delta_x, delta_y, wheel, buttons);
  }

  /// <summary>
  /// flag is a byte while the PCOIP_KEY constants below are int, so a combination such as
  /// PCOIP_KEY_DOWN | PCOIP_KEY_IS_SCANCODE needs a cast to byte, which keeps only its low eight
  /// bits.
  /// </summary>
  public static void pcoip_client_keyboard_key_send(uint scan_code, byte flag) {
    PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_key_send(scan_code, flag);
  }

  public static void pcoip_client_keyboard_state_callback_register(CsCallback_pcoip_client_keyboard_state_callback kbd_cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_state_callback_register(kbd_cback, user_arg);
  }

  public static void pcoip_client_keyboard_active_callback_register(CsCallback_pcoip_client_keyboard_active_callback kmp_active_cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_keyboard_active_callback_register(kmp_active_cback, user_arg);
  }

  public static void pcoip_client_performance_callback_register(CsCallback_pcoip_client_performance_callback perf_cback, IntPtr user_arg) {
    PcoipCoreWrapperPINVOKE.pcoip_client_performance_callback_register(perf_cback, user_arg);
  }

  /// <summary>
  /// data is passed as a pointer for the native side to use, and the int status is returned uncast.
  /// </summary>
  public static int pcoip_client_performance_status_get(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA data) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_performance_status_get(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA.getCPtr(data));
  }

  /// <summary>
  /// level is sent as its int value, and the int result is returned uncast.
  /// </summary>
  public static int pcoip_client_log_init(string file_name_prefix, string path, PCoIPEventLevel level) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_log_init(file_name_prefix, path, (int)level);
  }

  public static int pcoip_client_log_level_set(PCoIPEventLevel level) {
    return PcoipCoreWrapperPINVOKE.pcoip_client_log_level_set((int)level);
  }

  /// <summary>
  /// The returned int is cast to PCoIPEventLevel unchecked, so it may hold a value that is not a
  /// named member.
  /// </summary>
  public static PCoIPEventLevel pcoip_client_log_level_get() {
    return (PCoIPEventLevel)PcoipCoreWrapperPINVOKE.pcoip_client_log_level_get();
  }

  /// <summary>
  /// Passes the message, function name and line number to the native side unchanged.
  /// </summary>
  public static void pcoip_client_log_error_exit(string msg, string function_name, int line_no) {
    PcoipCoreWrapperPINVOKE.pcoip_client_log_error_exit(msg, function_name, line_no);
  }

  /// <summary>
  /// The init data goes as a pointer, and the native result is cast to SWIGTYPE_PCoIPCoreError.
  /// </summary>
  public static SWIGTYPE_PCoIPCoreError pcoip_client_init(PcoipClientInitData data) {
    return (SWIGTYPE_PCoIPCoreError)PcoipCoreWrapperPINVOKE.pcoip_client_init(PcoipClientInitData.getCPtr(data));
  }

  public static void pcoip_client_exit() {
    PcoipCoreWrapperPINVOKE.pcoip_client_exit();
  }

  /// <summary>
  /// All ten settings are forwarded in order, and the int result is returned uncast.
  /// </summary>
  public static int tera_event_init_defaults_ext(string app_name, string log_folder_path, string trace_tag, bool showSysInfo, bool showPaths, bool enableStdio, bool enableSyslog, bool disableFileLog, uint days_to_keep_log, bool discrete_logfile) {
    return PcoipCoreWrapperPINVOKE.tera_event_init_defaults_ext(app_name, log_folder_path, trace_tag, showSysInfo, showPaths, enableStdio, enableSyslog, disableFileLog, days_to_keep_log, discrete_logfile);
  }

  public static int tera_event_set_filter_mode(int filter_mode) {
    return PcoipCoreWrapperPINVOKE.tera_event_set_filter_mode(filter_mode);
  }

  public static void tera_event_set_session_log_id(string session_log_id) {
    PcoipCoreWrapperPINVOKE.tera_event_set_session_log_id(session_log_id);
  }

  /// <summary>
  /// These values are read from the native getters when the type's static fields are initialized,
  /// not at compile time. They are therefore not const and cannot appear in switch labels or
  /// attributes. If a getter throws, the failure surfaces as a TypeInitializationException.
  /// </summary>
  public static readonly int PCOIP_CORE_API_VERSION = PcoipCoreWrapperPINVOKE.PCOIP_CORE_API_VERSION_get();
  public static readonly int PCOIP_CLIENT_EDID_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_EDID_MAX_SIZE_get();
  public static readonly int PCOIP_CLIENT_MAX_PORT = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PORT_get();
  public static readonly int PCOIP_CLIENT_MAX_IP_ADDR_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_IP_ADDR_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_HOSTNAME_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_HOSTNAME_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_PORT_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PORT_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_SESSION_ID_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_SESSION_ID_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_CONNECT_TAG_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_CONNECT_TAG_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_GATEWAY_TKT_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_UTC_TIME_LEN = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_UTC_TIME_LEN_get();
  public static readonly int PCOIP_CLIENT_MAX_NUM_ALT_TARGETS = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_NUM_ALT_TARGETS_get();
  public static readonly int MAX_VID_PID_RULES = PcoipCoreWrapperPINVOKE.MAX_VID_PID_RULES_get();
  public static readonly int PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_USB_DEVICE_NAME_MAX_SIZE_get();
  public static readonly int PCOIP_CLIENT_KBD_NUM_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_NUM_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_CAPS_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_CAPS_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_SCROLL_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_SCROLL_LOCK_ON_get();
  public static readonly int PCOIP_CLIENT_KBD_KANA_LOCK_ON = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_KBD_KANA_LOCK_ON_get();
  public static readonly int PCOIP_KEY_UP = PcoipCoreWrapperPINVOKE.PCOIP_KEY_UP_get();
  public static readonly int PCOIP_KEY_DOWN = PcoipCoreWrapperPINVOKE.PCOIP_KEY_DOWN_get();
  public static readonly int PCOIP_KEY_IS_UNICODE = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_UNICODE_get();
  public static readonly int PCOIP_KEY_IS_SCANCODE = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_SCANCODE_get();
  public static readonly int PCOIP_KEY_IS_NUMPAD = PcoipCoreWrapperPINVOKE.PCOIP_KEY_IS_NUMPAD_get();
  public static readonly int PCOIP_CLIENT_MAX_PATH_LENGTH = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_PATH_LENGTH_get();
  public static readonly int PCOIP_CLIENT_MAX_SIZE = PcoipCoreWrapperPINVOKE.PCOIP_CLIENT_MAX_SIZE_get();
}
