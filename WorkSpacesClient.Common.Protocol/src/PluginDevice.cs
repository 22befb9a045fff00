/*
 * Pairs a device id with a display name; both are read-only from outside.
 */
namespace WorkSpacesClient.Common.Protocol
{
    public class PluginDevice
    {
        public PluginDevice(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }
    }
}
