using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    /// <summary>
    /// Base for the video input plugin; it never starts on its own (AutoStart is false), and its
    /// channel id is fixed at 6.
    /// </summary>
    public abstract class VideoInProtocolPluginBase : IPluginDetails
    {
        public abstract Task<bool> AcceptResolution(DesiredResolution desiredResolution);

        public bool AutoStart => false;

        /// <summary>
        ///     Video_In processing starts when VC is started.
        /// </summary>
        public abstract void Start();

        /// <summary>
        ///     Video_In processing stops after CGCL is stopped.
        /// </summary>
        public abstract void Stop();

        /// <summary>
        ///     Remove Video_In resources if any
        /// </summary>
        public abstract void Cleanup();

        public PluginType PluginType => PluginType.VideoIn;

        public abstract Task<IEnumerable<PluginDevice>> GetDevices();

        public abstract bool UseDevice(string device);

        public string Name => "video_in";

        /// <summary>
        /// Must equal PluginType.VideoIn (6), and the policy map resolves this plugin through that
        /// value.
        /// </summary>
        public int ChannelId => 6;
    }

    public class DesiredResolution
    {
        public DesiredResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}
