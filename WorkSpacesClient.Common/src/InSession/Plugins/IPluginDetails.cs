using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Common.InSession.Plugins
{
    public interface IPluginDetails
    {
        bool AutoStart { get; }
        void Start();
        void Stop();
        void Cleanup();
        PluginType PluginType { get; }
        Task<IEnumerable<PluginDevice>> GetDevices();
        bool UseDevice(string device);
        string Name { get; }
        int ChannelId { get; }
    }

    /// <summary>
    /// Values are the channel ids sent to the SDK; changing one breaks plugin matching on both
    /// sides.
    /// </summary>
    public enum PluginType
    {
        // Each plugin in the client gets assigned a channel id as reported by g_channels
        // in protocol file - RtspGatewayClient.h and RtspGatewayClientDefines.h - however,
        // these channel ids can sometimes be 0. CGCL does not accept 0 as a valid
        // plugin at runtime, hence the client's channel ids are arbitrarily different.

        Clipboard = 5,
        VideoIn = 6,
        UsbRemoter = 7,
        Printer = 10,
        AudioIn = 11,
        Timezone = 12,
        SmartCard = 13,
    }
}
