/*
 * Decides which session plugins to load from a dictionary of policy names and values, and adds
 * each plugin that loads to AvailablePlugins. Clipboard, printer and a protocol audio-in plugin
 * are handled first and their policy keys are removed. After that, a scan of the remaining policy
 * keys picks protocol audio or video plugins, or a native library plugin set up through
 * PluginDetails. A separate smart-card path registers that plugin on the control channel, and only
 * that instance can be torn down through StopSmartCardPlugin.
 */
using WorkSpacesClient.Common.InSession.Highlander.Message;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.macOS.InSession.IMacOsWindowManagerInterface;
using WorkSpacesClient.macOS.InSession.Plugins.Audio;
using WorkSpacesClient.macOS.InSession.Plugins.Clipboard;
using WorkSpacesClient.macOS.InSession.Plugins.Printer;

namespace WorkSpacesClient.macOS.InSession.Plugins;

using System;
using System.Linq;
using System.Collections.Generic;
using ObjCRuntime;

public class HighlanderPluginLoader : HighlanderPluginLoaderBase
{
    private MacClipboardPlugin _clipboardPlugin;

    private MacPrinterPlugin _printerPlugin;

    private readonly IMacOsWindowManager _windowManager;

    // Define the plugin detail List Here
    private IEnumerable<PluginSummary> _possiblePlugins = new List<PluginSummary>()
    {
        new PluginSummary(12, "timezone", true),
        new PluginSummary(13, "smart_card", true),
    };

    public HighlanderPluginLoader(IMacOsWindowManager windowManager)
    {
        _windowManager = windowManager;
        SetupGst();
    }

    /// <summary>
    /// GStreamer reads this variable, and "no" stops it from forking a helper process while it
    /// scans its plugin registry. It is set in the constructor, before any plugin can start
    /// GStreamer.
    /// </summary>
    private static void SetupGst()
    {
        Environment.SetEnvironmentVariable("GST_REGISTRY_FORK", "no");
    }

    /// <summary>
    /// This changes the caller's dictionary: keys for handled plugins are removed so that the
    /// generic loop further down does not load them a second time.
    /// </summary>
    public override void LoadPluginsWithPolicies(Dictionary<string, int> policies)
  {
    if (policies.ContainsKey(MessageConstant.CLIPBOARD_POLICY_NAME)
        && policies[MessageConstant.CLIPBOARD_POLICY_NAME] != 0)
    {
      _clipboardPlugin = new MacClipboardPlugin(_windowManager);
      _clipboardPlugin.InitialisePlugin();
      AvailablePlugins.Add(_clipboardPlugin);
      policies.Remove(MessageConstant.CLIPBOARD_POLICY_NAME);
    }

    if (policies.ContainsKey(MessageConstant.PRINTING_POLICY_NAME)
        && policies[MessageConstant.PRINTING_POLICY_NAME] != 0)
    {
      _printerPlugin = new MacPrinterPlugin(_windowManager);
      _printerPlugin.InitialisePlugin();
      AvailablePlugins.Add(_printerPlugin);
      policies.Remove(MessageConstant.PRINTING_POLICY_NAME);
    }

    // When this key is enabled, the audio policy key is removed, so the generic loop never creates
    // native audio from it.
    if (policies.ContainsKey("audio_in_protocol") 
        && policies["audio_in_protocol"] != 0)
    {
        Log.Warning("Loading Audio In Plugin via Protocol key2");
        AudioInProtocolPlugin audioPlugin = new AudioInProtocolPlugin();
        AvailablePlugins.Add(audioPlugin);
        audioPlugin.Start();
        if (policies.ContainsKey(MessageConstant.AUDIO_POLICY_NAME))
        {
            policies.Remove(MessageConstant.AUDIO_POLICY_NAME);
        }
    }
    
    // Both flags are read in a separate pass first, so the decision for plugin ids 11 and 6 does
    // not depend on the order in which the dictionary is enumerated.
    bool loadVideo = false;
    bool loadAudio = false;   
    foreach (KeyValuePair<string, int> keyValue in policies)
    {
        if(keyValue.Key == "c_audio_in_protocol")
        {
            // Only an exact value of 1 enables this; a value of 2, for example, leaves loadAudio
            // false.
            loadAudio = keyValue.Value == 1;
        }else if (keyValue.Key == "c_video_in_protocol")
        {
            loadVideo = keyValue.Value == 1;
        }
    }

    foreach (KeyValuePair<string, int> keyValue in policies)
    {
      // A key must contain the prefix, have a positive value and appear in the id map; a key that
      // fails any of these checks is skipped silently.
      if (keyValue.Key.Contains(MessageConstant.POLICY_PREFIX) && keyValue.Value > 0)
      {
        var pluginName = GetPluginNameFromPolicyName(keyValue.Key);

        if (MessageConstant.PluginsPolicyNameToPluginIdMap.TryGetValue(keyValue.Key, out var pluginId))
        {
            if (pluginId == 11 && loadAudio)
            {
                Log.Warning("Loading Audio In Plugin via Protocol");
                AudioInProtocolPlugin audioPlugin = new AudioInProtocolPlugin();
                AvailablePlugins.Add(audioPlugin);
                audioPlugin.Start();
            }
            else if (pluginId == 6 && loadVideo )
            {
                Log.Warning("Loading Video In Plugin via Protocol");
                VideoInProtocolPlugin videoPlugin = new VideoInProtocolPlugin();
                AvailablePlugins.Add(videoPlugin);
            }
            else
            {
                // A plugin whose name is listed in ShouldPluginAutoStart gets AutoStart false and
                // waits for an explicit Start. A plugin is added only if its library loaded and
                // registered.
                var pluginDetail = new PluginDetails(new PluginSummary(pluginId, pluginName, !ShouldPluginAutoStart.Contains(pluginName)));
                if (pluginDetail.SetupPlugin())
                {
                    AvailablePlugins.Add(pluginDetail);
                }
            }
        }
      }
    }

  }

  /// <summary>
  /// Channel id 13 is fixed here, and the plugin is registered through the control path. The flag
  /// set after a successful setup is what later allows StopSmartCardPlugin to tear it down. If
  /// setup fails, this throws instead of returning.
  /// </summary>
  public override void LoadSmartCardPlugin()
  {
    Log.Info("Loading SmartCard plugin");
    var pluginName = GetPluginNameFromPolicyName(MessageConstant.SMARTCARD_POLICY_NAME);

    var pluginSummary = new PluginSummary(13, pluginName, !ShouldPluginAutoStart.Contains(pluginName));

    var pluginDetail = pluginSummary.ConstructDetails();
    if (pluginDetail.SetupPlugin(true))
    {
      AvailablePlugins.Add(pluginDetail);
      pluginDetail.LoadedInControlChannel = true;
    }
    else
    {
      Log.Error("Unable to load SmartCard plugin");
      throw new WorkspacesClientException(ErrorCode.TEST_FRAMEWORK_PLUGIN_FAILURE, "Unable to load the SmartCard plugin");
    }
  }

  public override void StopSmartCardPlugin()
  {
    Log.Info("Stopping SmartCard plugin");
    if (SmartCardPlugin == null || !SmartCardPlugin.Started)
    {
      Log.Info("SmartCard plugin is null or already stopped");
      return;
    }

    // An instance that was loaded through the normal in-session path stays running. Only the
    // control-channel instance is handled below.
    if (!SmartCardPlugin.LoadedInControlChannel)
    {
      Log.Info("In-session SmartCard plugin can't be stopped here");
      return;
    }

    // Each SmartCardPlugin access searches AvailablePlugins again. Removing the plugin from the
    // list is therefore the last step, so the steps before it still find the same instance.
    Log.Info("Stopping pre-session SmartCard plugin");
    SmartCardPlugin?.Stop();
    if (SmartCardPlugin?.Plugin != null)
      HighlanderWrapper.control_plugin_deregister(SmartCardPlugin.Plugin);
    SmartCardPlugin?.DeInitialize();
    AvailablePlugins?.Remove(SmartCardPlugin);
  }

  protected override void DeregisterPlugin(int channelId)
  {
    HighlanderWrapper.plugin_deregister(channelId);
  }

  /// <summary>
  /// These return the first plugin of the matching type, or null if there is none.
  /// </summary>
  public IPluginDetails VideoInPlugin => AvailablePlugins.FirstOrDefault(p => p.PluginType == PluginType.VideoIn);
  public IPluginDetails AudioInPlugin => AvailablePlugins.FirstOrDefault(p => p.PluginType == PluginType.AudioIn);
  /// <summary>
  /// The result is also null when the matching plugin is not a PluginDetails.
  /// </summary>
  public PluginDetails SmartCardPlugin => AvailablePlugins.FirstOrDefault(p => p.PluginType == PluginType.SmartCard) as PluginDetails;
}
