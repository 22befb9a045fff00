using Metal;

namespace WorkSpacesClient.macOS.Util
{
    /// <summary>
    /// What the Mac's graphics can do, as reported in the start-up metrics.
    /// </summary>
    public static class DeviceCapabilityUtils
    {
        public static string GPUCapability => MTLDevice.SystemDefault is { } device ? $"Metal:{device.Name}" : "NoMetal";
    }
}
