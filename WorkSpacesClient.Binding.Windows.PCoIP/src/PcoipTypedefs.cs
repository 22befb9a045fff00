using System;
using System.Runtime.InteropServices;

/// <summary>
/// These values are passed to the native library as plain integers, so each one must keep its
/// number. LegacyAVSync and PerformanceAVSync are separate single bits.
/// </summary>
public enum AVSyncMode
    {
        AVSyncDisabled = 0,
        LegacyAVSync = 0x1,
        PerformanceAVSync = 0x2,
    }

/// <summary>
/// Every callback below is Cdecl to match the native side. A delegate handed to the library must
/// stay referenced from managed code for as long as it is registered, or the garbage collector can
/// reclaim it while native code still calls it.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_connection_state_callback(PCoIPClientConnectState state, ePCOIP_DISCONNECT_CAUSE cause, PCoIPAuth authState, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_cursor_callback(PCoIPClientCursorUpdate updateEvent, IntPtr data, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_buffer_set(int display_id, int x, int y, int w, int h, IntPtr user_arg);
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void CsCallback_pcoip_client_display_topology_callback(uint numDisplays, sPCOIP_CLIENT_DISPLAY_TOPOLOGY topology, IntPtr user_arg);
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

public enum PCoIPAuth
    {
        PCoIPAuthUnknown = 0,               ///< @hideinitializer
        PCoIPAuthPending = 1,               ///< @hideinitializer
        PCoIPAuthGranted = 2,               ///< @hideinitializer
        PCoIPAuthDenied = 3,                ///< @hideinitializer
        PCoIPAuthWithdrawn = 4              ///< @hideinitializer
    }

    public enum PCOIPClientSessionInfoEnum {            // type          default valid range description
    TERA_MGMT_SESSION_INFO_CONNECTION_TYPE = 0,         // ASCII/uint64  unknown
    TERA_MGMT_SESSION_INFO_GATEWAY_REGION = 1,          // ASCII string  "unknown"
    TERA_MGMT_SESSION_INFO_GATEWAY_HOSTNAME = 2         // ASCII string  "unknown"
}

/// <summary>
/// Backed by ulong so the 64-bit codec statistic can be cast straight to it. 0, 1 and 2 match the
/// codes listed for TERA_MGMT_STAT_CODEC, and UINT64_MAX (no stream yet) has no member.
/// </summary>
public enum PCoIPClientCodecEnum : ulong {
    Gen1Codec = 0x0,
    Tic2Codec = 0x1,
    H264Codec = 0x2,
}

/// <summary>
/// Members without initializers count up from 0 in declaration order, so inserting or reordering
/// one shifts every later value. MAX_STATES comes out as 5 and is a bound, not a state.
/// </summary>
public enum PCoIPClientConnectState
    {
    /*! not connected to host */
    PCOIP_CLIENT_CONNECT_STATE_UNCONNECTED = 0,
    /*! connection to host established */
    PCOIP_CLIENT_CONNECT_STATE_CONNECTED,
    /*! cilent sending gratuitous ARP requests */
    PCOIP_CLIENT_CONNECT_STATE_CONGESTED,
    /*! client trying to reconnect */
    PCOIP_CLIENT_CONNECT_STATE_RECONNECTING,
    /*! client is disconnecting */
    PCOIP_CLIENT_CONNECT_STATE_DISCONNECTING,
    /*! client used for bounds checking */
    PCOIP_CLIENT_CONNECT_STATE_MAX_STATES,
    /* the names the macOS version of the binding (018) gives these states */
    PCOIP_CLIENT_CONNECT_DISCONNECTED = PCOIP_CLIENT_CONNECT_STATE_UNCONNECTED,
    PCOIP_CLIENT_CONNECT_CONNECTED = PCOIP_CLIENT_CONNECT_STATE_CONNECTED,
    PCOIP_CLIENT_CONNECT_RECONNECTING = PCOIP_CLIENT_CONNECT_STATE_RECONNECTING,
    PCOIP_CLIENT_CONNECT_DISCONNECTING = PCOIP_CLIENT_CONNECT_STATE_DISCONNECTING
    };

public enum PCoIPClientCursorType
    {
    /* Format is 32BPP ARGB with a 1 bit alpha channel (color 32x32) */
    PCOIP_CLIENT_CURSOR_TYPE_BMP_ALPHA = 0,
    /* Format is 32BPP ARGB with a full 8 bit alpha channel (color 32x32) */
    PCOIP_CLIENT_CURSOR_TYPE_BMP_COLOR
    };

/// <summary>
/// Implicitly numbered 0 to 4, so the order here fixes the values sent and received.
/// </summary>
public enum PCoIPClientCursorUpdate
    {
    PCOIP_CLIENT_CURSOR_UPDATE_SHAPE = 0,       ///< @hideinitializer
    PCOIP_CLIENT_CURSOR_UPDATE_VISIBILITY,      ///< @hideinitializer
    PCOIP_CLIENT_CURSOR_UPDATE_LOCATION,        ///< @hideinitializer
    PCOIP_CLIENT_DEVICE_CURSOR_UPDATE_LOCATION, ///< @hideinitializer
    PCOIP_CLIENT_CURSOR_RENDER_AS_LOCAL,        ///< @hideinitializer
    /* the names the macOS version of the binding (018) gives these updates */
    PCoIPClientCursorUpdateShape = PCOIP_CLIENT_CURSOR_UPDATE_SHAPE,
    PCoIPClientCursorUpdateVisibility = PCOIP_CLIENT_CURSOR_UPDATE_VISIBILITY,
    PCoIPClientCursorUpdateLocation = PCOIP_CLIENT_CURSOR_UPDATE_LOCATION,
    };

public enum PCoIPClientDesktopMode {
    PCOIP_CLIENT_DESKTOP_MODE_WINDOWED = 0, /* Windowed mode */
    PCOIP_CLIENT_DESKTOP_MODE_FULLSCREEN,   /* Fullscreen mode */
    PCOIP_CLIENT_DESKTOP_MODE_UNKNOWN,      /* Mode type not yet known */
    /* the names the macOS version of the binding (018) gives the one-display and several-display modes */
    PCOIP_CLIENT_DESKTOP_MODE_DEFAULT = PCOIP_CLIENT_DESKTOP_MODE_WINDOWED,
    PCOIP_CLIENT_DESKTOP_MODE_ADVANCED = PCOIP_CLIENT_DESKTOP_MODE_FULLSCREEN,
};

public enum PCoIPClientDisplayRotation {
    PCOIP_CLIENT_DISPLAY_ROTATION_0_DEG = 0,        /* Not rotated */
    PCOIP_CLIENT_DISPLAY_ROTATION_90_DEG,       /* Rotated 90 degrees counterclockwise */
    PCOIP_CLIENT_DISPLAY_ROTATION_180_DEG,      /* Rotated 180 degrees */
    PCOIP_CLIENT_DISPLAY_ROTATION_270_DEG,      /* Rotated 270 degrees counterclockwise */
};

public enum PCoIPClientFeature {
    PCOIP_CLIENT_FEATURE_TOUCH_INPUT = 0,
    PCOIP_CLIENT_FEATURE_UNICODE_INPUT,
    PCOIP_CLIENT_FEATURE_DISPLAY_ROTATION,
    PCOIP_CLIENT_FEATURE_RELATIVE_MOUSE,
    PCOIP_CLIENT_FEATURE_HOIP,
    PCOIP_CLIENT_FEATURE_COLLABORATION_DISCOVERABILITY
};

/// <summary>
/// Single-bit values meant to be OR-ed into one mask, e.g. DISABLE_USB | ENABLE_APP_LOGGER = 0x5.
/// </summary>
public enum PCoIPClientFeatureFlags {
    DISABLE_USB = 0x00000001,
    ENABLE_CLIENT_AUTHENTICATION = 0x00000002,
    ENABLE_APP_LOGGER = 0x00000004,
    ENABLE_LEGACY_AVSYNC = 0x00000010,
    ENABLE_PERFORMANCE_AVSYNC = 0x00000100,
    ENABLE_MULTIPLE_AUDIO_DEVICES = 0x00000200
};

/// <summary>
/// These are the codes reported by TERA_MGMT_STAT_PLANAR_FORMAT. 0 means non-planar, and UINT64_MAX
/// (not yet known) has no member.
/// </summary>
public enum PCoIPClientFlagsPlanarFormat {
    NonPlanar = 0x00000000,
    YUV420P = 0x00000001,
    YUVJ420P = 0x00000002,
    YUV444P = 0x00000004,
    YUVJ444P = 0x00000008,
    NV12 = 0x00000010
};

public enum PCoIPClientKmpActiveMode {
    PCOIP_CLIENT_KMP_DEACTIVATED = 0,
    PCOIP_CLIENT_KMP_ACTIVATED,
};

public enum PCoIPClientPerformanceStatus
    {
    PCOIP_CLIENT_PERFORMANCE_UNKNOWN = 0,   ///< @hideinitializer Performance status unknown
    PCOIP_CLIENT_PERFORMANCE_GOOD,          ///< @hideinitializer Connection performance is good
    PCOIP_CLIENT_PERFORMANCE_DEGRADED,      ///< @hideinitializer Connection performance is degraded
    PCOIP_CLIENT_PERFORMANCE_DEAD           ///< @hideinitializer Connection performance is not sufficient for use
    };

/// <summary>
/// Backed by ulong so the 64-bit TERA_MGMT_STAT_PIXEL_FORMAT value can be cast straight to it. Each
/// format is one bit and Undefined is 0.
/// </summary>
public enum PCoIPClientPixelFormatEnum : ulong {
    Undefined = 0,
    BGRA_8888 = 0x00000001,
    ARGB_8888 = 0x00000002,
    RGB_888   = 0x00000004,
    RGBA_8888 = 0x00000008,
    LUMA_8    = 0x00000010,
    RGB_565_16 = 0x00000020,
    RGB_666_24 = 0x00000040,
    RGB_10_10_10_32 = 0x00000080,
    BGR_10_10_10_32 = 0x00000100,
    RGB_16_16_16_48 = 0x00000200,
    YUV444_888 = 0x00000400,
    AYUV444_8888 = 0x00000800,
    UYVY422_888 = 0x00001000,
    YUY2_422_888 = 0x00002000,
    YUV411_888 = 0x00004000,
    BGR_888 = 0x00008000,
    Planar = 0x00010000,
    ARGB_2_10_10_10 = 0x00020000,
}

public enum PCoIPClientStandbyMode {
    PCOIP_CLIENT_STANDBY_OFF = 0,
    PCOIP_CLIENT_STANDBY_IMG,       /*! Only image stream framerate is reduced */
    PCOIP_CLIENT_STANDBY_HDA,       /*! Only audio streams are disabled */
    PCOIP_CLIENT_STANDBY_ALL        /*! Entire session is silenced, host display locked */
};

public enum PCoIPClientStatExDisplayU64DataEnum {
    TERA_MGMT_STAT_FRAME_RECEIVED = 0,
    TERA_MGMT_STAT_FRAME_JITTER = 1,
    TERA_MGMT_STAT_CODEC = 2,   // UINT64_MAX if a stream hasn't been established yet. Otherwise, 0 = PCOIP_CLIENT_CODEC_GEN1, 1 = PCOIP_CLIENT_CODEC_TIC2, 2 = PCOIP_CLIENT_CODEC_H264
    TERA_MGMT_STAT_PIXEL_FORMAT = 3,
    TERA_MGMT_STAT_COLOR_SPACE = 4,
    TERA_MGMT_STAT_PLANAR_FORMAT = 5    // UINT64_MAX if not yet known or applicable or a stream hasn't been established yet. Otherwise, 1 = PCOIP_CLIENT_PLANAR_FORMAT_YUV420P, 2 = PCOIP_CLIENT_PLANAR_FORMAT_YUVJ420P, 4 = PCOIP_CLIENT_PLANAR_FORMAT_YUV444P, 8 = PCOIP_CLIENT_PLANAR_FORMAT_YUVJ444P
}


/// <summary>
/// NUM_METRICS comes out as 1 here, so the counters array needs exactly one slot.
/// </summary>
public enum PCoIPClientStatExU64DataEnum {
    TERA_MGMT_STAT_BYTES_RECEIVED = 0,  // This is received during the current session.
    TERA_MGMT_STAT_EX_DATA_NUM_METRICS  // This is always one higher than the highest valid enumeration value. It is the number of U64 counter slots that should be allocated in the pcoip_client_stats_ex_t counters array.
}


/// <summary>
/// Implicit numbering gives DATA_NUM_METRICS = 7, the slot count for indices 0 to 6. A new metric
/// has to go before it, or the count no longer matches.
/// </summary>
public enum PCoIPClientStatU32DataEnum {
    PCOIP_CLIENT_STAT_U32_SESSION_ESTABLISHMENT_MS = 0,
/* this is from when a client tries to connect to host to the time that first idle frame or first encoded image comes (if it comes before idle frame */
/* [in milliseconds] */
    PCOIP_CLIENT_STAT_U32_FIRST_IMAGE_DATA_MS,
/* this is from when a client tries to connect to host call/click until first image data is displayed on screen */
/* result is displayed in miliseconds*/
    PCOIP_CLIENT_STAT_U32_RTT_MS,
    PCOIP_CLIENT_STAT_U32_PACKETS_RECEIVED,
    PCOIP_CLIENT_STAT_U32_PACKETS_LOST,
    PCOIP_CLIENT_STAT_U32_SESSION_RESUMED,
    PCOIP_CLIENT_STAT_U32_SESSION_RESUME_FAILED,
    PCOIP_CLIENT_STAT_U32_DATA_NUM_METRICS,
    /* the names the macOS version of the binding (018) gives these statistics */
    PCOIP_CLIENT_STAT_ENDPOINT_SSIG_ROUND_TRIP = PCOIP_CLIENT_STAT_U32_SESSION_ESTABLISHMENT_MS,
    PCOIP_CLIENT_STAT_ENDPOINT_IMAGE_STAGE_2 = PCOIP_CLIENT_STAT_U32_FIRST_IMAGE_DATA_MS,
    PCOIP_CLIENT_STAT_ENDPOINT_ROUND_TRIP = PCOIP_CLIENT_STAT_U32_RTT_MS,
};

public enum PCoIPClientTouchAction {
    PCOIP_CLIENT_TOUCH_ACTION_CANCEL = 0,
    PCOIP_CLIENT_TOUCH_ACTION_MOVE = 1,
    PCOIP_CLIENT_TOUCH_ACTION_DOWN = 2,
    PCOIP_CLIENT_TOUCH_ACTION_UP =3
};

public enum PCoIPClientTouchInputState {
    PCOIP_CLIENT_TOUCH_INPUT_STATE_UNKNOWN = 0,
    PCOIP_CLIENT_TOUCH_INPUT_STATE_DISABLED,
    PCOIP_CLIENT_TOUCH_INPUT_STATE_ENABLED
};

public enum PCoIPClientTouchOption {
    PCOIP_CLIENT_TOUCH_OPTION_PRESSURE = 0,
    PCOIP_CLIENT_TOUCH_OPTION_ORIENTATION = 1,
    PCOIP_CLIENT_TOUCH_OPTION_WIDTH = 2,
    PCOIP_CLIENT_TOUCH_OPTION_HEIGHT = 3
};

/// <summary>
/// With no initializers, DISCONNECTED is 0 and GONE is 6. The state also reaches PcoipUsbMapper as
/// a 32-bit integer cast to PcoipUsbDeviceState, so the numbering must agree there.
/// </summary>
public enum PCoIPClientUsbDeviceState {
    PCOIP_CLIENT_USB_DEVICE_STATE_DISCONNECTED,     /*! Host - device is available for redirection but not connected to guest
                                                         Client - device is connected to host, but not redirected */
    PCOIP_CLIENT_USB_DEVICE_STATE_CONNECTING,       /*! Host - connect call made, but device has not been redirected to guest
                                                         Client - in the process of making connection to host */
    PCOIP_CLIENT_USB_DEVICE_STATE_CONNECTED,        /*! Host - device is redirected to the guest and ready for use
                                                         Client - device has been connected to host, and device has been
                                                         redirected to the guest and is ready for use */
    PCOIP_CLIENT_USB_DEVICE_STATE_DISCONNECTING,    /*! Host - in process of disconnecting but device has not yet been
                                                         un-redirected from the guest
                                                         Client - in the process of disconnecting, but device has not yet been
                                                         un-redirected from the guest */
    PCOIP_CLIENT_USB_DEVICE_STATE_UNAUTHORIZED,     /*! Host - client is not authorized to connect this device to the guest.
                                                         Client - host refused to connect device because this device is not authorized */
    PCOIP_CLIENT_USB_DEVICE_STATE_UNAVAILABLE,      /*! Host - device cannot be made available for redirection to guest
                                                         Client - host has indicated device is not available */
    PCOIP_CLIENT_USB_DEVICE_STATE_GONE              /*! Device has been removed from the system (Client only) */
};
public enum PCoIPCollaborationUi {
    CollaborationUiInviteWindow = 0,  //PCOIP_CLIENT_COLLABORATION_UI_INVITE_WINDOW
};

public enum PCoIPConfigBool {
    AutoCorrectPrimaryMonitorOrigin = 0,
    H264HwDecodeSupport,
    DisplayScaling,
    RelativeMouse,
    FloorControl,
    BrokeredDirectConnection,
    AsynchronousTargetLocator,
    ClickToConnectEnabled,
    UseAlternateEdid
};

/// <summary>
/// Only 0 is success. The specific errors are positive (1 to 5) while the generic failure is -500,
/// so the sign alone does not mark a failure.
/// </summary>
public enum PCoIPCoreError
    {
                        PCoIPCoreSuccess = 0,
            PCoIPCoreLicenseUnavailable = 1, /****< license at max capacity */
    PCoIPCoreInvalidUsbAuthorizationList = 2,
                PCoIPCoreInvalidArgument = 3,
                    PCoIPCoreNotInitialized = 4,
                PCoIPCoreFipsSelfTestFailed = 5,
                             PCoIPCoreFailed = -500
    };

public enum PCoIPEncoderType {
    PCOIP_ENCODER_TYPE_UNKNOWN = 0,
    PCOIP_ENCODER_TYPE_SOFTWARE = 1,
    PCOIP_ENCODER_TYPE_HARDHOST = 2 /* Host-side Valrolio hardware encoder */
};

public enum PCoIPEventLevel {
    PCOIP_EVENT_LEVEL_CRITICAL = 0, //PCOIP_LOG_EVENT
    PCOIP_EVENT_LEVEL_ERROR,        //PCOIP_LOG_ERROR
    PCOIP_EVENT_LEVEL_INFO,         //PCOIP_LOG_INFO
    PCOIP_EVENT_LEVEL_DEBUG,        //PCOIP_LOG_DEBUG
    PCOIP_EVENT_LEVEL_PROMISCUOUS,  //PCOIP_LOG_ALL
};

public enum PCoIPLicensingBackend {
    PCoIPLicensingBackendServerless = 0,
    PCoIPLicensingBackendFNO = 1,
    PCoIPLicensingBackendLLS = 2,
    PCoIPLicensingBackendCLS = 3,
    PCoIPLicensingBackendUnknown = 4
};

public enum PCoIPLicensingResult
    {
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
    InvalidActivationCode = 18
    };

public enum ePCOIP_CLIENT_SCARD_CONTROL {
    PCOIP_CLIENT_SCARD_LEAVE_CARD = 0,
    PCOIP_CLIENT_SCARD_RESET_CARD,
    PCOIP_CLIENT_SCARD_UNPOWER_CARD,
    PCOIP_CLIENT_SCARD_EJECT_CARD
};

/// <summary>
/// MAX is 8 and only bounds the range; it is not a hash type.
/// </summary>
public enum ePCOIP_CLIENT_SCARD_HASH_TYPE {
    PCOIP_CLIENT_SCARD_HASH_TYPE_RAW,    /**< No hash, raw data */
    PCOIP_CLIENT_SCARD_HASH_TYPE_MD2,    /**< MD2 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_MD5,    /**< MD5 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_SHA1,   /**< SHA1 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_SHA224, /**< SHA224 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_SHA256, /**< SHA256 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_SHA384, /**< SHA384 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_SHA512, /**< SHA512 algorithm */
    PCOIP_CLIENT_SCARD_HASH_TYPE_MAX     /**< Use for range checking below this when choosing Microsoft algorithm constants */
};

public enum ePCOIP_CLIENT_SCARD_SCOPE {
    PCOIP_CLIENT_SCARD_SCOPE_USER,      /**< Scope is user wide */
    PCOIP_CLIENT_SCARD_SCOPE_TERMINAL,  /**< Scope is connection wide */
    PCOIP_CLIENT_SCARD_SCOPE_SYSTEM     /**< Scope is for all users/terminals */
};

public enum ePCOIP_CLIENT_SCARD_SECURITY_STATE {
    PCOIP_CLIENT_SCARD_SECURITY_STATE_UNLOCKED = 0, /**< Smart Card is unlocked */
    PCOIP_CLIENT_SCARD_SECURITY_STATE_LOCKED = 1,   /**< Smart Card is locked */
    PCOIP_CLIENT_SCARD_SECURITY_STATE_BLOCKED = 2   /**< Smart Card is blocked and cannot not be unlocked*/
};

/// <summary>
/// Managed wrapper over a native cursor update record. swigCMemOwn decides whether this object
/// frees the native memory: true when the wrapper allocated the record, false when it only views
/// memory owned elsewhere.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public class uPCOIP_CLIENT_CURSOR_UPDATE_DATA : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Passing cMemoryOwn as true hands the freeing of cPtr to this wrapper. Pass false for memory
  /// the library still owns.
  /// </summary>
  public uPCOIP_CLIENT_CURSOR_UPDATE_DATA(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native setters receive a null pointer.
  /// </summary>
  public static HandleRef getCPtr(uPCOIP_CLIENT_CURSOR_UPDATE_DATA obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out: the pointer is returned and the wrapper is disposed without freeing
  /// it. This throws when the wrapper does not own the memory, and returns a zero handle for null.
  /// </summary>
  public static HandleRef swigRelease(uPCOIP_CLIENT_CURSOR_UPDATE_DATA obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Cleared before Dispose so that Dispose skips the native delete.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// If Dispose was never called, owned native memory is still freed here.
  /// </summary>
  ~uPCOIP_CLIENT_CURSOR_UPDATE_DATA() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Repeat calls are no-ops because the handle is zeroed after the first one. The lock keeps two
  /// concurrent calls from deleting the record twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PcoipCoreWrapperPINVOKE.delete_uPCOIP_CLIENT_CURSOR_UPDATE_DATA(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The setter passes the value's native pointer; a null value sends a zero pointer via getCPtr.
  /// </summary>
  public sPCOIP_CLIENT_CURSOR_SHAPE_DATA p_new_shape {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_set(swigCPtr, sPCOIP_CLIENT_CURSOR_SHAPE_DATA.getCPtr(value));
    } 
    // The returned wrapper is created non-owning, so it is usable only while this record's native
    // memory exists. Disposing it never frees anything.
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_new_shape_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_CURSOR_SHAPE_DATA(cPtr, false);
    } 
  }

  public int visible {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_visible_get(swigCPtr);
    } 
  }

  public sPCOIP_CLIENT_CURSOR_LOCATION_DATA p_location {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_set(swigCPtr, sPCOIP_CLIENT_CURSOR_LOCATION_DATA.getCPtr(value));
    } 
    // Same non-owning rule as p_new_shape.
    get {
      IntPtr cPtr = PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_p_location_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new sPCOIP_CLIENT_CURSOR_LOCATION_DATA(cPtr, false);
    } 
  }

  public bool renderAsLocalCursor {
    set {
      PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_set(swigCPtr, value);
    } 
    get {
      return PcoipCoreWrapperPINVOKE.uPCOIP_CLIENT_CURSOR_UPDATE_DATA_renderAsLocalCursor_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a new native record that this wrapper owns and frees on Dispose.
  /// </summary>
  public uPCOIP_CLIENT_CURSOR_UPDATE_DATA() : this(PcoipCoreWrapperPINVOKE.new_uPCOIP_CLIENT_CURSOR_UPDATE_DATA(), true) {
  }
}
