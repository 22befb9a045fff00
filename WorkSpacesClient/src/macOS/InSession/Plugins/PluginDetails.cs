/*
 * Binds one native plugin library, lib<name>_client.dylib, to the Highlander plugin host and
 * drives its lifecycle. SetupPlugin opens the library, looks up its entry points and registers
 * CoreInitCallback in place of the library's own init. When the host calls back, CoreInitCallback
 * gets the native context (the thunk) and may start the plugin. Start, Stop, DeInitialize, device
 * enumeration and configuration all pass that thunk, so they have no effect before init has run or
 * after deinit. Cleanup runs stop, deinit and deregister in that order.
 */
using System.Text;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.macOS.InSession.Plugins;

using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using ObjCRuntime;

// Represents a plugin  details
public class PluginDetails : IPluginDetails, IDisposable
{
  private IntPtr _libraryPointer;
  /// <summary>
  /// This holds the native context returned by the library's init. IntPtr.Zero means init has not
  /// run yet or DeInitialize has already cleared it.
  /// </summary>
  private IntPtr _thunk;
  private bool _started;
  private bool _initialized;
  public bool LoadedInControlChannel = false;
  /// <summary>
  /// This property index is passed to both enumerate and configure to read or select a device by
  /// name.
  /// </summary>
  private const int DeviceNameProperty = 0;
  /// <summary>
  /// This handle keeps the CoreInit delegate reachable, so the function pointer given to native
  /// code is not collected while the host may still call it.
  /// </summary>
  private GCHandle _coreInitGcHandle;

  public Plugin Plugin { get; private set; }

  public bool AutoStart { get; private set; }

  // Hack, these need to match with the enum in CPluginClient
  public PluginType PluginType { get; private set; }

  public string Name => Plugin.channel_name;
  public int ChannelId => Plugin.channel_id;

  public bool Started => _started;

  // SWIG pointers
  public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void InitSwig { get; private set; }
  public CsCallback_PluginInit Init { get; private set; }
  public SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void CoreInitSwig { get; private set; }
  public CsCallback_PluginInit CoreInit { get; private set; }
  public SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void InboundSwig { get; private set; }
  public CsCallback_PluginInbound Inbound { get; private set; }
  public CsCallback_PluginStart InternalStart { get; private set; }
  public CsCallback_PluginStop InternalStop { get; private set; }
  public CsCallback_PluginDeInit DeInit { get; private set; }
  public CsCallback_PluginConfigure Configure { get; private set; }
  public CsCallback_PluginEnumerate Enumerate { get; private set; }

  public PluginDetails(PluginSummary pluginSummary)
  {
    Plugin = new Plugin
    {
      channel_id = pluginSummary.ChannelId,
      channel_name = pluginSummary.ChannelName,
    };
    // The channel id is used directly as the PluginType value. In C#, an id with no matching enum
    // member still casts without error.
    PluginType = (PluginType)pluginSummary.ChannelId;
    AutoStart = pluginSummary.AutoStart;
  }
    /// <summary>
    /// This uses a two-call pattern: the first call passes a null buffer to learn the required
    /// size, and the second fills a buffer with that capacity. The output value stays "" whenever
    /// either call fails.
    /// </summary>
    protected bool TryGetInfoForProperty(int index, int property, out string value)
    {
        StringBuilder serialisedInfo = new StringBuilder();
        value = "";

        int requiredSize;
        // Enumerate stays null when the library lacks the entry point, so such a library fails here
        // rather than at setup.
        if (!Enumerate(_thunk, property, index, null, out requiredSize))
        {
            return false;
        }

        serialisedInfo.Capacity = requiredSize;
        var result = Enumerate(_thunk, property, index, serialisedInfo, out requiredSize);
        if (result)
        {
            value = serialisedInfo.ToString();
        }

        return result;
    }

    /// <summary>
    /// Indices are queried from 0 upward until enumerate fails. Empty names are skipped and
    /// duplicates are dropped. For example, if indices 0 and 1 both return "Mic" and index 2 fails,
    /// one device results. The task is already complete when it is returned.
    /// </summary>
    public Task<IEnumerable<PluginDevice>> GetDevices()
    {
        if (PluginType != PluginType.AudioIn && PluginType != PluginType.VideoIn)
        {
            throw new ArgumentException($"Plugin {PluginType} does not support device enumeration");
        }

        var deviceNames = new List<string>();
        bool success;
        int index = 0;
        do
        {
            success = TryGetInfoForProperty(index++, DeviceNameProperty, out var deviceName);
            Log.Debug($"Enumerate success: {success}; Device Name: {deviceName}; Index: {index - 1}");
            // A failed call leaves deviceName as "", so the final failing iteration adds nothing.
            if (!String.IsNullOrEmpty(deviceName))
            {
                deviceNames.Add(deviceName);
            }
        } while (success);

        return Task.FromResult(deviceNames.Distinct().Select(p => new PluginDevice(p, p)));
    }

    public bool UseDevice(string deviceName)
    {
        // Configure is null when the library lacks that entry point; that counts as a failure.
        var success = Configure?.Invoke(_thunk, DeviceNameProperty, deviceName) ?? false;
        Log.Debug($"Configure Success: {success}; Device Name: {deviceName}");
        return success;
    }


    //  Setup  and  populate the plugin details here
    //  Plugin and Channel  id created  with same value for convenience.
    public bool SetupPlugin(bool isControlRegister = false)
    {
        try
        {
            // Mode 2 is RTLD_NOW, so all symbols are resolved at load time. For example, channel
            // "timezone" opens "libtimezone_client.dylib".
            _libraryPointer = Dlfcn.dlopen($"lib{Plugin.channel_name}_client.dylib", 2);

            if (_libraryPointer == IntPtr.Zero)
            {
                Log.Debug($"Failed to load Plugin {Plugin.channel_name}, id {Plugin.channel_id}, Library not found");
                return false;
            }

            // The host is given this managed callback instead of the library's init. That way the
            // thunk that init returns is captured here.
            CoreInit = CoreInitCallback;
            _coreInitGcHandle = GCHandle.Alloc(CoreInit);
            var coreInitPtr = Marshal.GetFunctionPointerForDelegate(CoreInit);
            CoreInitSwig = new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(coreInitPtr, true);

            var initPtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_init");
            // Each entry point is named <channel>_<function>, for example "timezone_init". If a
            // required symbol is missing, dlsym returns zero and building the delegate throws, and
            // the catch below turns that into a false result.
            Init = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginInit>(initPtr);
            InitSwig = new SWIGTYPE_p_f_p_q_const__PluginClientCallbacks_unsigned_char__p_void(initPtr, true);

            var inboundPtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_inbound");
            Inbound = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginInbound>(inboundPtr);
            InboundSwig = new SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__void(inboundPtr, true);

            var startPtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_start");
            InternalStart = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginStart>(startPtr);

            var stopPtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_stop");
            InternalStop = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginStop>(stopPtr);

            var deinitPtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_deinit");
            DeInit = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginDeInit>(deinitPtr);
            var configurePtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_configure");
            // Configure and Enumerate are optional; the other entry points are bound as found.
            if (configurePtr != IntPtr.Zero)
            {
                Configure = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginConfigure>(configurePtr);
            }
            var enumeratePtr = Dlfcn.dlsym(_libraryPointer, $"{Plugin.channel_name}_enumerate");
            if (enumeratePtr != IntPtr.Zero)
            {
                Enumerate = Marshal.GetDelegateForFunctionPointer<CsCallback_PluginEnumerate>(enumeratePtr);
            }
            
            // LoadSmartCardPlugin passes true here, and every other caller uses the default
            // in-session registration.
            if (isControlRegister)
            {
                HighlanderWrapper.control_plugin_register(Plugin, CoreInitSwig, InboundSwig);
            }
            else
            {
                HighlanderWrapper.plugin_register(Plugin, CoreInitSwig, InboundSwig);
            }
            Log.Debug($"SetupPlugin {Plugin.channel_name}, id {Plugin.channel_id} Successful]");
            return true;
        }
        catch (Exception ex)
        {
            Log.Debug($"Failed to load Plugin {Plugin.channel_name}, id {Plugin.channel_id}. Exception[{ex.Message}]");
        }

        return false;
    }

    /// <summary>
    /// Template callback from CPluginClient
    /// </summary>
    public IntPtr CoreInitCallback(IntPtr callbacks, byte channel_id)
    {
        Log.Debug($"In Plugin Init for plugin {PluginType}");
        _thunk = Init(callbacks, channel_id);
        _initialized = true;
        Log.Debug($"Plugin Init Completed for Plugin: {PluginType}");
        if (!AutoStart)
        {
            // dont start the plugin - wait client to start
            return _thunk;
        }
        bool res = InternalStart(_thunk);
        _started = res;
        Log.Debug($"Plugin {Plugin.channel_name} start result: {res}");
        return _thunk;
    }

    public void Dispose()
    {
        Plugin?.Dispose();
        // The pointer is reset after closing, so a second Dispose does not call dlclose again.
        if (_libraryPointer != IntPtr.Zero)
        {
            Dlfcn.dlclose(_libraryPointer);
            _libraryPointer = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Start the Plugin
    /// </summary>
    public void Start()
    {
        // Start does nothing if the plugin is already started, or if there is no thunk because
        // init has not run or deinit has cleared it. Otherwise Started takes the result of the
        // native start.
        if (_started)
        {
            return;
        }

        Log.Debug($"Starting Plugin: {PluginType}");
        if (_thunk == IntPtr.Zero)
        { 
            Log.Debug($"Cannot start {PluginType}, Thunk null");
            return;
        }
        var ret = InternalStart(_thunk);
        _started = ret;
    }

    /// <summary>
    /// Stop the Plugin
    /// </summary>
    public void Stop()
    {
        // The flag is cleared before the thunk check, so Started reads false even when there is no
        // context to stop.
        _started = false;
        Log.Debug($"Stopping Plugin {PluginType}");
        if (_thunk == IntPtr.Zero)
        {
            Log.Warning($"Cannot stop plugin {PluginType}, thunk null");
            return;
        }
        InternalStop(_thunk);
    }

    /// <summary>
    /// DeInitialize the Plugin
    /// </summary>
    public void DeInitialize()
    {
        if (!_initialized)
        {
            Log.Debug($"Already not Initialized: Plugin - {PluginType}");
            return;
        }
        
        if (_thunk == IntPtr.Zero)
        {
            Log.Debug($"Already not Initialized Due to Thunk: Plugin - {PluginType}");
            return;
        }
        // The flag is cleared before the native deinit call, and the thunk is zeroed after it.
        // After that, Start, Stop and device calls no longer reach the library.
        _initialized = false;

        Log.Debug($"DeInitializing Begin for Plugin - {PluginType}");
           
        DeInit(_thunk);
        Log.Debug($"DeInitializing Successful for Plugin - {PluginType}");
        _thunk = IntPtr.Zero;
    }

    public void Cleanup()
    {
        
        //  Stop  must  be called  before  DeInit
        Log.Info($"Stop plugin with type: {PluginType.ToString()} and channel_id: {Plugin.channel_id}");
              
        Stop();
        
        Log.Info($"DeInitialize plugin with type: {PluginType.ToString()} and channel_id: {Plugin.channel_id}");
        
        //  Context  deinit  will start the teardown  of the pipeline  for  video plugin
        DeInitialize();

        Log.Info($"Deregister plugin with type: {PluginType.ToString()} and channel_id: {Plugin.channel_id}");
        
        // This deregisters by channel id through the in-session path, unlike the control-channel
        // deregistration used for the smart-card plugin.
        HighlanderWrapper.plugin_deregister(Plugin.channel_id);
       
        Log.Info($"Completed Cleanup of plugin with type: {PluginType.ToString()} and channel_id: {Plugin.channel_id}");
    }
}
