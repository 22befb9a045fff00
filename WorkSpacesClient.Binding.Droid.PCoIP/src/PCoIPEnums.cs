/*
 * Declares the C# side of a native PCoIP client interface: enums whose explicit numbers cross the
 * interop boundary as the stated underlying integer types, and Cdecl delegate types that native
 * code can call back through. The enum values must stay equal to the native codes, because
 * callbacks hand them over as raw integers and the mappers cast them with no range checks. Several
 * enums add alias names that share a value with an existing member, and three add members with
 * codes of this build's own. The mappers in the same assembly turn raw callback pointers, such as
 * topology records and cursor data, into managed objects.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential values, so a mode is exactly one of 0, 1 or 2 and cannot be combined, unlike the
/// single-bit members of PCoIPClientFeatureFlags.
/// </summary>
public enum AVSyncMode : int {
    AVSyncDisabled = 0,
    LegacyAVSync = 1,
    PerformanceAVSync = 2,
}

/// <summary>
/// Cdecl lets native code call a delegate of this type through a function pointer, and it may do so
/// for as long as it holds that pointer, so the managed delegate instance must stay referenced that
/// whole time or the garbage collector can reclaim it.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_connection_state_callback(PCoIPClientConnectState connectState, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr user_arg);

/// <summary>
/// data is untyped: PCoIPCursorCallbackMapper has readers that treat it as a flag held in the
/// pointer value itself, as a pointer to an x and y int pair, or as a pointer to a shape record, so
/// a handler must pick the reader that fits updateEvent.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_cursor_callback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr user_arg);

/// <summary>
/// The rectangle of display_id arrives as plain ints by value, origin x and y and size w by h, so
/// nothing here needs to be read from native memory.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_buffer_set(int display_id, int x, int y, int w, int h, IntPtr user_arg);

/// <summary>
/// The topology is a single sPCOIP_CLIENT_DISPLAY_TOPOLOGY passed by value, so this form carries
/// one display's record however large numDisplays is; the variant below passes a pointer instead.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_topology_callback(uint numDisplays, sPCOIP_CLIENT_DISPLAY_TOPOLOGY topology, IntPtr user_arg);

/// <summary>
/// topology is a raw pointer to numDisplays packed records; these parameters match
/// DroidTopologyCallbackMapper.MapPointerToTopologies, which walks that memory with a 24-byte
/// stride.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_topology_callback2(uint numDisplays, IntPtr topology, IntPtr user_arg);

/// <summary>
/// Takes no arguments, not even a user_arg, so a handler gets no context pointer and must reach any
/// state it needs some other way.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_env_load_values_callback();

[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_keyboard_active_callback(PCoIPClientKmpActiveMode mode, IntPtr user_arg);

/// <summary>
/// kbd_state arrives as an untyped pointer, so the marshaler checks nothing about its layout and it
/// has to be read field by field.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_keyboard_state_callback(IntPtr kbd_state, IntPtr user_arg);

/// <summary>
/// data is a struct marshaled by value, so each call hands the handler its own copy.
/// </summary>
[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_performance_callback(sPCOIP_CLIENT_PERFORMANCE_STATE_DATA data, IntPtr user_arg);

[UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_usb_device_callback(sPCOIP_CLIENT_USB_DEVICE_DATA data, IntPtr user_arg);

/// <summary>
/// PCoIPAuthUnknown is 0, so a default-initialized PCoIPAuth reads as unknown rather than granted
/// or denied.
/// </summary>
public enum PCoIPAuth : int {
    PCoIPAuthUnknown = 0,
    PCoIPAuthPending = 1,
    PCoIPAuthGranted = 2,
    PCoIPAuthDenied = 3,
    PCoIPAuthWithdrawn = 4,
}

/// <summary>
/// The underlying type is ulong, so a codec travels as a 64-bit value; the three codecs are
/// sequential identifiers, not bits.
/// </summary>
public enum PCoIPClientCodecEnum : ulong {
    Gen1Codec = 0,
    Tic2Codec = 1,
    H264Codec = 2,
}

public enum PCoIPClientConnectState : int {
    PCOIP_CLIENT_CONNECT_STATE_UNCONNECTED = 0,
    PCOIP_CLIENT_CONNECT_STATE_CONNECTED = 1,
    PCOIP_CLIENT_CONNECT_STATE_CONGESTED = 2,
    PCOIP_CLIENT_CONNECT_STATE_RECONNECTING = 3,
    PCOIP_CLIENT_CONNECT_STATE_DISCONNECTING = 4,
    /// <summary>
    /// MAX_STATES at 5 is a count, one past the last native state, so code that sizes tables or
    /// loops by it covers 0 to 4 only and leaves out CONNECTING at 6.
    /// </summary>
    PCOIP_CLIENT_CONNECT_STATE_MAX_STATES = 5,
    // The names the Android front-end uses for the same states, and connecting, which this header
    // lacks and which takes a code of this build's own.
    PCOIP_CLIENT_DISCONNECTED = PCOIP_CLIENT_CONNECT_STATE_UNCONNECTED,
    PCOIP_CLIENT_CONNECTED = PCOIP_CLIENT_CONNECT_STATE_CONNECTED,
    PCOIP_CLIENT_RECONNECTING = PCOIP_CLIENT_CONNECT_STATE_RECONNECTING,
    /// <summary>
    /// Set to 6, one past MAX_STATES, so it equals none of the native codes listed above.
    /// </summary>
    PCOIP_CLIENT_CONNECTING = 6,
}

public enum PCoIPClientCursorType : int {
    PCOIP_CLIENT_CURSOR_TYPE_BMP_ALPHA = 0,
    PCOIP_CLIENT_CURSOR_TYPE_BMP_COLOR = 1,
}

public enum PCoIPClientCursorUpdate : int {
    PCOIP_CLIENT_CURSOR_UPDATE_SHAPE = 0,
    PCOIP_CLIENT_CURSOR_UPDATE_VISIBILITY = 1,
    PCOIP_CLIENT_CURSOR_UPDATE_LOCATION = 2,
    PCOIP_CLIENT_DEVICE_CURSOR_UPDATE_LOCATION = 3,
    PCOIP_CLIENT_CURSOR_RENDER_AS_LOCAL = 4,
    /// <summary>
    /// These three names are aliases for 0, 1 and 2; for example PCOIP_CURSOR_POS_UPDATE equals
    /// PCOIP_CLIENT_CURSOR_UPDATE_LOCATION at 2, while 3 and 4 have no alias.
    /// </summary>
    PCOIP_CURSOR_SHAPE_UPDATE = PCOIP_CLIENT_CURSOR_UPDATE_SHAPE,
    PCOIP_CURSOR_VISIBILITY_UPDATE = PCOIP_CLIENT_CURSOR_UPDATE_VISIBILITY,
    PCOIP_CURSOR_POS_UPDATE = PCOIP_CLIENT_CURSOR_UPDATE_LOCATION,
}

public enum PCoIPClientDesktopMode : int {
    PCOIP_CLIENT_DESKTOP_MODE_WINDOWED = 0,
    PCOIP_CLIENT_DESKTOP_MODE_FULLSCREEN = 1,
    PCOIP_CLIENT_DESKTOP_MODE_UNKNOWN = 2,
    // The Android front-end asks for this mode; the header has none, so it takes a code of this build's own.
    PCOIP_MODE_RESOLUTION_NEGOTIATION = 3,
}

/// <summary>
/// Codes 0 to 3 each step one quarter turn, so the code times 90 gives the degrees in the name;
/// ROTATION_270_DEG is 3. DroidTopologyCallbackMapper.MapRotationToPcoipRotation produces these and
/// falls back to 0 for any rotation it does not know.
/// </summary>
public enum PCoIPClientDisplayRotation : int {
    PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG = 0,
    PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG = 1,
    PCOIP_CLIENT_DISPLAY_ROTATION_180_DEG = 2,
    PCOIP_CLIENT_DISPLAY_ROTATION_270_DEG = 3,
}

/// <summary>
/// Sequential identifiers from 0 to 5, not bits, so features cannot be OR-ed into one value the way
/// PCoIPClientFeatureFlags can.
/// </summary>
public enum PCoIPClientFeature : int {
    PCOIP_CLIENT_FEATURE_TOUCH_INPUT = 0,
    PCOIP_CLIENT_FEATURE_UNICODE_INPUT = 1,
    PCOIP_CLIENT_FEATURE_DISPLAY_ROTATION = 2,
    PCOIP_CLIENT_FEATURE_RELATIVE_MOUSE = 3,
    PCOIP_CLIENT_FEATURE_HOIP = 4,
    PCOIP_CLIENT_FEATURE_COLLABORATION_DISCOVERABILITY = 5,
}

/// <summary>
/// Each member is a single bit, so flags combine with |; DISABLE_USB | ENABLE_APP_LOGGER is 0x5.
/// With no Flags attribute, ToString of a combination that matches no member prints a number rather
/// than the names.
/// </summary>
public enum PCoIPClientFeatureFlags : int {
    DISABLE_USB = 0x00000001,
    ENABLE_CLIENT_AUTHENTICATION = 0x00000002,
    ENABLE_APP_LOGGER = 0x00000004,
    ENABLE_LEGACY_AVSYNC = 0x00000010,
    ENABLE_PERFORMANCE_AVSYNC = 0x00000100,
}

/// <summary>
/// NonPlanar is 0 and the rest are distinct powers of two, so each can be tested as its own bit,
/// while NonPlanar matches no bit test and has to be compared for equality.
/// </summary>
public enum PCoIPClientFlagsPlanarFormat : int {
    NonPlanar = 0,
    YUV420P = 1,
    YUVJ420P = 2,
    YUV444P = 4,
    YUVJ444P = 8,
    NV12 = 16,
}

public enum PCoIPClientKmpActiveMode : int {
    PCOIP_CLIENT_KMP_DEACTIVATED = 0,
    PCOIP_CLIENT_KMP_ACTIVATED = 1,
}

public enum PCoIPClientPerformanceStatus : int {
    PCOIP_CLIENT_PERFORMANCE_UNKNOWN = 0,
    PCOIP_CLIENT_PERFORMANCE_GOOD = 1,
    PCOIP_CLIENT_PERFORMANCE_DEGRADED = 2,
    PCOIP_CLIENT_PERFORMANCE_DEAD = 3,
}

/// <summary>
/// The underlying type is ulong and each format has its own bit, from BGRA_8888 at 1 up to
/// ARGB_2_10_10_10 at 1&lt;&lt;17, so a set of formats fits in one value and Undefined at 0 is the
/// empty set.
/// </summary>
public enum PCoIPClientPixelFormatEnum : ulong {
    Undefined = 0,
    BGRA_8888 = (1<<0),
    ARGB_8888 = (1<<1),
    RGB_888 = (1<<2),
    RGBA_8888 = (1<<3),
    LUMA_8 = (1<<4),
    RGB_565_16 = (1<<5),
    RGB_666_24 = (1<<6),
    RGB_10_10_10_32 = (1<<7),
    BGR_10_10_10_32 = (1<<8),
    RGB_16_16_16_48 = (1<<9),
    YUV444_888 = (1<<10),
    AYUV444_8888 = (1<<11),
    UYVY422_888 = (1<<12),
    YUY2_422_888 = (1<<13),
    YUV411_888 = (1<<14),
    BGR_888 = (1<<15),
    Planar = (1<<16),
    ARGB_2_10_10_10 = (1<<17),
}

/// <summary>
/// STANDBY_ALL at 3 equals STANDBY_IMG | STANDBY_HDA numerically.
/// </summary>
public enum PCoIPClientStandbyMode : int {
    PCOIP_CLIENT_STANDBY_OFF = 0,
    PCOIP_CLIENT_STANDBY_IMG = 1,
    PCOIP_CLIENT_STANDBY_HDA = 2,
    PCOIP_CLIENT_STANDBY_ALL = 3,
}

/// <summary>
/// Indices from 0 to 5 with no count member, unlike the two stat enums that follow.
/// </summary>
public enum PCoIPClientStatExDisplayU64DataEnum : int {
    TERA_MGMT_STAT_FRAME_RECEIVED = 0,
    TERA_MGMT_STAT_FRAME_JITTER = 1,
    TERA_MGMT_STAT_CODEC = 2,
    TERA_MGMT_STAT_PIXEL_FORMAT = 3,
    TERA_MGMT_STAT_COLOR_SPACE = 4,
    TERA_MGMT_STAT_PLANAR_FORMAT = 5,
}

/// <summary>
/// TERA_MGMT_STAT_EX_DATA_NUM_METRICS at 1 is a count of the metrics before it, not a metric.
/// </summary>
public enum PCoIPClientStatExU64DataEnum : int {
    TERA_MGMT_STAT_BYTES_RECEIVED = 0,
    TERA_MGMT_STAT_EX_DATA_NUM_METRICS = 1,
}

/// <summary>
/// DATA_NUM_METRICS at 7 counts the seven metrics 0 to 6; the underscore names after it are aliases
/// of 0, 1 and 2 and add no metrics.
/// </summary>
public enum PCoIPClientStatU32DataEnum : int {
    PCOIP_CLIENT_STAT_U32_SESSION_ESTABLISHMENT_MS = 0,
    PCOIP_CLIENT_STAT_U32_FIRST_IMAGE_DATA_MS = 1,
    PCOIP_CLIENT_STAT_U32_RTT_MS = 2,
    PCOIP_CLIENT_STAT_U32_PACKETS_RECEIVED = 3,
    PCOIP_CLIENT_STAT_U32_PACKETS_LOST = 4,
    PCOIP_CLIENT_STAT_U32_SESSION_RESUMED = 5,
    PCOIP_CLIENT_STAT_U32_SESSION_RESUME_FAILED = 6,
    PCOIP_CLIENT_STAT_U32_DATA_NUM_METRICS = 7,
    _PCOIP_CLIENT_STAT_U32_SSIG_COMPLETE_LATENCY = PCOIP_CLIENT_STAT_U32_SESSION_ESTABLISHMENT_MS,
    _PCOIP_CLIENT_STAT_U32_STREAMING_READY_LATENCY = PCOIP_CLIENT_STAT_U32_FIRST_IMAGE_DATA_MS,
    _PCOIP_CLIENT_STAT_U32_ROUND_TRIP_LATENCY = PCOIP_CLIENT_STAT_U32_RTT_MS,
}

public enum PCoIPClientTouchAction : int {
    PCOIP_CLIENT_TOUCH_ACTION_CANCEL = 0,
    PCOIP_CLIENT_TOUCH_ACTION_MOVE = 1,
    PCOIP_CLIENT_TOUCH_ACTION_DOWN = 2,
    PCOIP_CLIENT_TOUCH_ACTION_UP = 3,
}

public enum PCoIPClientTouchInputState : int {
    PCOIP_CLIENT_TOUCH_INPUT_STATE_UNKNOWN = 0,
    PCOIP_CLIENT_TOUCH_INPUT_STATE_DISABLED = 1,
    PCOIP_CLIENT_TOUCH_INPUT_STATE_ENABLED = 2,
}

public enum PCoIPClientTouchOption : int {
    PCOIP_CLIENT_TOUCH_OPTION_PRESSURE = 0,
    PCOIP_CLIENT_TOUCH_OPTION_ORIENTATION = 1,
    PCOIP_CLIENT_TOUCH_OPTION_WIDTH = 2,
    PCOIP_CLIENT_TOUCH_OPTION_HEIGHT = 3,
}

/// <summary>
/// DISCONNECTED is 0, so a default-initialized value reads as disconnected.
/// </summary>
public enum PCoIPClientUsbDeviceState : int {
    PCOIP_CLIENT_USB_DEVICE_STATE_DISCONNECTED = 0,
    PCOIP_CLIENT_USB_DEVICE_STATE_CONNECTING = 1,
    PCOIP_CLIENT_USB_DEVICE_STATE_CONNECTED = 2,
    PCOIP_CLIENT_USB_DEVICE_STATE_DISCONNECTING = 3,
    PCOIP_CLIENT_USB_DEVICE_STATE_UNAUTHORIZED = 4,
    PCOIP_CLIENT_USB_DEVICE_STATE_UNAVAILABLE = 5,
    PCOIP_CLIENT_USB_DEVICE_STATE_GONE = 6,
}

public enum PCoIPCollaborationUi : int {
    CollaborationUiInviteWindow = 0,
}

/// <summary>
/// Sequential identifiers 0 to 4 naming boolean settings; each is an index, not a bit.
/// </summary>
public enum PCoIPConfigBool : int {
    AutoCorrectPrimaryMonitorOrigin = 0,
    H264HwDecodeSupport = 1,
    DisplayScaling = 2,
    RelativeMouse = 3,
    FloorControl = 4,
}

/// <summary>
/// Success is 0, the specific errors are positive and the generic PCoIPCoreFailed is -500, so a
/// failure check must compare against PCoIPCoreSuccess rather than test for a positive value.
/// </summary>
public enum PCoIPCoreError : int {
    PCoIPCoreSuccess = 0,
    PCoIPCoreLicenseUnavailable = 1,
    PCoIPCoreInvalidUsbAuthorizationList = 2,
    PCoIPCoreInvalidArgument = 3,
    PCoIPCoreNotInitialized = 4,
    PCoIPCoreFipsSelfTestFailed = 5,
    PCoIPCoreFailed = -500,
}

/// <summary>
/// UNKNOWN is 0, so a default-initialized value reads as unknown.
/// </summary>
public enum PCoIPEncoderType : int {
    PCOIP_ENCODER_TYPE_UNKNOWN = 0,
    PCOIP_ENCODER_TYPE_SOFTWARE = 1,
    PCOIP_ENCODER_TYPE_HARDHOST = 2,
}

public enum PCoIPEventCat : int {
    Client = 0,
    Video = 1,
    Audio = 2,
    USB = 3,
    KeyboardMouse = 4,
    Broker = 5,
}

/// <summary>
/// Numbered from CRITICAL at 0 to PROMISCUOUS at 4; LOG is another name for DEBUG at 3, so the two
/// cannot be told apart once converted.
/// </summary>
public enum PCoIPEventLevel : int {
    PCOIP_EVENT_LEVEL_CRITICAL = 0,
    PCOIP_EVENT_LEVEL_ERROR = 1,
    PCOIP_EVENT_LEVEL_INFO = 2,
    PCOIP_EVENT_LEVEL_DEBUG = 3,
    PCOIP_EVENT_LEVEL_PROMISCUOUS = 4,
    PCOIP_EVENT_LEVEL_LOG = PCOIP_EVENT_LEVEL_DEBUG,
}

/// <summary>
/// Unknown is 4, not 0, so a default-initialized value reads as PCoIPLicensingBackendServerless
/// rather than unknown.
/// </summary>
public enum PCoIPLicensingBackend : int {
    PCoIPLicensingBackendServerless = 0,
    PCoIPLicensingBackendFNO = 1,
    PCoIPLicensingBackendLLS = 2,
    PCoIPLicensingBackendCLS = 3,
    PCoIPLicensingBackendUnknown = 4,
}

/// <summary>
/// LicenseNotNeeded is 0, so a default-initialized result reads as not needed.
/// </summary>
public enum PCoIPLicensingResult : int {
    LicenseNotNeeded = 0,
    LicensePending = 1,
    LicenseWithdrawn = 2,
    LicenseUnknown = 3,
    LicenseValid = 4,
    LicenseUnavailableTrialPeriodExpired = 5,
    LicenseUnavailableTrialPeriodOk = 6,
    LicenseOnServerExpired = 7,
    LicenseUnavailableRegcodeInvalidTrialExpired = 8,
    LicenseUnavailableRegcodeInvalidTrialOk = 9,
    LicenseUnavailableCodeCountExceededTrialOk = 10,
    LicenseUnavailableCodeCountExceededTrialExpired = 11,
    LicenseServerUnavailableTrialPeriodExpired = 12,
    LicenseServerUnavailableTrialPeriodOk = 13,
    LicenseServerConfigInvalidTrialOK = 14,
    LicenseServerConfigInvalidTrialExpired = 15,
    InvalidActivationCodeTrialOK = 16,
    InvalidActivationCodeTrialExpired = 17,
    InvalidActivationCode = 18,
}

/// <summary>
/// Codes fall in blocks by name prefix: 256 to 261 HOST_BROKER, 512 to 516 HOST, 768 to 774 DEVICE,
/// 1024 to 1266 DEVICE_INTERNAL, 1280 to 1283 DEVICE certificate and hostname, 1536 and 1537
/// SESSION, and 4096 AUTHORIZATION. A native code that is not listed still converts to this enum as
/// its raw number, and ToString then prints digits.
/// </summary>
public enum ePCOIP_DISCONNECT_CAUSE : int {
    PCOIP_DISCONNECT_CAUSE_NONE = 0,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_INTERNAL_SERVER_FAILURE = 256,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_GENERIC = 257,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_SESSION_EXPIRY_TIMEOUT = 258,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_MANUAL_USER_LOGOUT = 259,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_MANUAL_ADMIN_DISCONNECT = 260,
    PCOIP_DISCONNECT_CAUSE_HOST_BROKER_RECONNECT = 261,
    PCOIP_DISCONNECT_CAUSE_HOST_DRIVER_MANUAL_USER_DISCONNECT = 512,
    PCOIP_DISCONNECT_CAUSE_HOST_DRIVER_INCOMPATIBLE_DRIVER_VERSION = 513,
    PCOIP_DISCONNECT_CAUSE_HOST_FRONTEND_FAILURE = 514,
    PCOIP_DISCONNECT_CAUSE_HOST_SESS_RESUME_REJECTED = 515,
    PCOIP_DISCONNECT_CAUSE_HOST_NO_LICENSE = 516,
    PCOIP_DISCONNECT_CAUSE_DEVICE_OSD_MANUAL_USER_DISCONNECT = 768,
    PCOIP_DISCONNECT_CAUSE_DEVICE_GPIO_MANUAL_USER_DISCONNECT = 769,
    PCOIP_DISCONNECT_CAUSE_DEVICE_WEB_MANUAL_ADMIN_DISCONNECT = 770,
    PCOIP_DISCONNECT_CAUSE_DEVICE_BROKER_DISCONNECT = 771,
    PCOIP_DISCONNECT_CAUSE_DEVICE_PWR_SLEEP_DISCONNECT = 772,
    PCOIP_DISCONNECT_CAUSE_DEVICE_SCARD_MANUAL_USER_DISCONNECT = 773,
    PCOIP_DISCONNECT_CAUSE_DEVICE_ONESIGN_USER_DISCONNECT = 774,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_KEEPALIVE_FAILURE = 1024,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_MEDIA_OPEN_TIMEOUT = 1025,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_PCOIP_OPEN_TIMEOUT = 1026,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_PCOIP_LOST = 1027,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_INCOMPATIBLE_VIDEO_DRIVER_VERSION = 1028,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_ENCRYPTION_MISMATCH = 1029,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_NEGOTIATION_COMPLETE = 1030,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_CLOSED_AES_DISABLED = 1031,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_INVALID_XML_SENT = 1032,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_REJECT_TO_SERVER = 1033,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_INVALID_HELLO = 1034,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_INVALID_VERSION = 1035,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_RECEIVED_FAIL = 1036,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_TOO_MANY_REJECTS = 1037,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_SPI_NEEDED_ABSENT = 1038,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_GWTICKET_BAD_SIG = 1039,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_GWTICKET_EXPIRED = 1040,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_GWTICKET_UNPARSEABLE = 1041,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_BAD_RESUME_SESSIONID_SRV = 1042,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_XML_BAD_RESUME_SESSIONID_PSG = 1043,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_INVALID_INVITE_OK = 1044,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_INVITE_NOT_ACCEPTABLE = 1045,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SSIG_FAILURE = 1088,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SESS_FAILURE = 1264,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SESS_RESUME_USER_CANCEL = 1265,
    PCOIP_DISCONNECT_CAUSE_DEVICE_INTERNAL_SESS_RESUME_TIMER_EXPIRY = 1266,
    PCOIP_DISCONNECT_CAUSE_DEVICE_CERTIFICATE_REJECTED_INVALID = 1280,
    PCOIP_DISCONNECT_CAUSE_DEVICE_CERTIFICATE_REJECTED_LEGACY = 1281,
    PCOIP_DISCONNECT_CAUSE_DEVICE_CERTIFICATE_TOO_WEAK = 1282,
    PCOIP_DISCONNECT_CAUSE_DEVICE_HOSTNAME_NOT_RESOLVABLE = 1283,
    PCOIP_DISCONNECT_CAUSE_SESSION_CONSOLE_DISCONNECT = 1536,
    PCOIP_DISCONNECT_CAUSE_SESSION_CONSOLE_DISCONNECT_SWITCH_SESSION = 1537,
    PCOIP_DISCONNECT_CAUSE_AUTHORIZATION = 4096,
    // Causes the Android front-end names that this header has no code for. The codes are this
    // build's own, above the authorization range, not the native library's.
    kPCOIP_DISCONNECT_CAUSE_REMOTE = 8192,
    kPCOIP_DISCONNECT_CAUSE_AGENT_HOST_SHUTDOWN = 8193,
    kPCOIP_DISCONNECT_CAUSE_AGENT_INIT_SESSION_ERROR = 8194,
    kPCOIP_DISCONNECT_CAUSE_AGENT_NOT_LICENSED = 8195,
    kPCOIP_DISCONNECT_CAUSE_AGENT_NO_SESSIONS_AVAILABLE = 8196,
    kPCOIP_DISCONNECT_CAUSE_ACTIVE_DIRECTORY_AUTHENTICATION_ERROR = 8197,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BANDWIDTH_SUSTAINED = 8198,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BANDWIDTH_INITIAL = 8199,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_BURST_BANDWIDTH = 8200,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_EXCEEDED_PACKET_RATE = 8201,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_DNS = 8202,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_UNREACHABLE = 8203,
    kPCOIP_DISCONNECT_CAUSE_NETWORK_ERROR = 8204,
    kPCOIP_DISCONNECT_CAUSE_CLIENT_HOST_NETWORK_DISCONNECT = 8205,
}
