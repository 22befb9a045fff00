/*
 * Holds a plugin's channel id, name and auto-start flag, which never change after construction.
 * ConstructDetails wraps them in a new PluginDetails ready for SetupPlugin.
 */
namespace WorkSpacesClient.macOS.InSession.Plugins;

public class PluginSummary
{
    public int ChannelId { get; }
    public string ChannelName { get; }
    public bool AutoStart { get; }

    public PluginSummary(int channelId, string channelName, bool autoStart = true)
    {
        ChannelId = channelId;
        ChannelName = channelName;
        AutoStart = autoStart;
    }

    public PluginDetails ConstructDetails() => new PluginDetails(this);
}
