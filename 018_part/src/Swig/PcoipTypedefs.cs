// The callbacks and enums of the macOS version of the PCoIP SWIG binding, named as this version's
// wrapper (018) and the macOS protocol adapter use them. Where a name has its counterpart in the
// Windows version (002), it keeps that counterpart's value.
using System;
using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_connection_state_callback(PCoIPClientConnectState state, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_cursor_callback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_buffer_set(int display_id, int x, int y, int w, int h, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_topology_callback2(uint numDisplays, IntPtr topology, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_keyboard_active_callback(PCoIPClientKmpActiveMode mode, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_keyboard_state_callback(IntPtr kbd_state, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_performance_callback(IntPtr data, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_usb_device_callback(IntPtr data, IntPtr user_arg);

public enum PCoIPAuth {
  PCoIPAuthUnknown = 0,
  PCoIPAuthPending = 1,
  PCoIPAuthGranted = 2,
  PCoIPAuthDenied = 3,
  PCoIPAuthWithdrawn = 4
}

public enum PCoIPClientConnectState {
  PCOIP_CLIENT_CONNECT_DISCONNECTED = 0,
  PCOIP_CLIENT_CONNECT_CONNECTED = 1,
  PCOIP_CLIENT_CONNECT_RECONNECTING = 3,
  PCOIP_CLIENT_CONNECT_DISCONNECTING = 4
}

public enum PCoIPClientCursorUpdate {
  PCoIPClientCursorUpdateShape = 0,
  PCoIPClientCursorUpdateVisibility = 1,
  PCoIPClientCursorUpdateLocation = 2
}

public enum PCoIPClientDesktopMode {
  PCOIP_CLIENT_DESKTOP_MODE_DEFAULT = 0,
  PCOIP_CLIENT_DESKTOP_MODE_ADVANCED = 1
}

public enum PCoIPClientDisplayRotation {
  PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG = 0,
  PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG,
  PCOIP_CLIENT_DISPLAY_ROTATION_180_DEG,
  PCOIP_CLIENT_DISPLAY_ROTATION_270_DEG
}

public enum PCoIPClientKmpActiveMode {
  PCOIP_CLIENT_KMP_DEACTIVATED = 0,
  PCOIP_CLIENT_KMP_ACTIVATED
}

public enum PCoIPClientStatU32DataEnum {
  PCOIP_CLIENT_STAT_ENDPOINT_SSIG_ROUND_TRIP = 0,
  PCOIP_CLIENT_STAT_ENDPOINT_IMAGE_STAGE_2,
  PCOIP_CLIENT_STAT_ENDPOINT_ROUND_TRIP
}

public enum PCoIPClientStatExU64DataEnum {
  TERA_MGMT_STAT_BYTES_RECEIVED = 0,
  TERA_MGMT_STAT_EX_DATA_NUM_METRICS
}

public enum PCoIPClientStatExDisplayU64DataEnum {
  TERA_MGMT_STAT_FRAME_RECEIVED = 0,
  TERA_MGMT_STAT_FRAME_JITTER = 1,
  TERA_MGMT_STAT_CODEC = 2,
  TERA_MGMT_STAT_PIXEL_FORMAT = 3,
  TERA_MGMT_STAT_COLOR_SPACE = 4,
  TERA_MGMT_STAT_PLANAR_FORMAT = 5
}

public enum PCoIPClientPerformanceStatus {
  PCOIP_CLIENT_PERFORMANCE_UNKNOWN = 0,
  PCOIP_CLIENT_PERFORMANCE_GOOD,
  PCOIP_CLIENT_PERFORMANCE_DEGRADED,
  PCOIP_CLIENT_PERFORMANCE_DEAD
}

public enum PCoIPEncoderType {
  PCOIP_ENCODER_TYPE_UNKNOWN = 0,
  PCOIP_ENCODER_TYPE_SOFTWARE = 1,
  PCOIP_ENCODER_TYPE_HARDHOST = 2
}

public enum PCoIPEventLevel {
  PCOIP_EVENT_LEVEL_CRITICAL = 0,
  PCOIP_EVENT_LEVEL_ERROR,
  PCOIP_EVENT_LEVEL_INFO,
  PCOIP_EVENT_LEVEL_DEBUG,
  PCOIP_EVENT_LEVEL_PROMISCUOUS
}
