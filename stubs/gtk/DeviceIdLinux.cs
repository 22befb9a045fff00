// Stand-in (stubs/gtk): the two DeviceId.Linux builder members that GtkDevice calls (only the DeviceId
// core package is served). They add the motherboard serial and the system drive serial, read from
// sysfs; a value that cannot be read is left out of the id.
using System.IO;
using System.Linq;

namespace DeviceId
{
    public static class LinuxDeviceIdBuilderExtensions
    {
        public static DeviceIdBuilder AddMotherboardSerialNumber(this DeviceIdBuilder builder)
            => builder.AddComponent("MotherboardSerialNumber", new SysfsValue("/sys/class/dmi/id/board_serial"));

        public static DeviceIdBuilder AddSystemDriveSerialNumber(this DeviceIdBuilder builder)
            => builder.AddComponent("SystemDriveSerialNumber", new SysfsValue(SystemDriveSerialPath()));

        /// <summary>The block device mounted at "/" (partition number dropped) and its serial file.</summary>
        private static string SystemDriveSerialPath()
        {
            var device = File.Exists("/proc/mounts")
                ? File.ReadLines("/proc/mounts").Select(l => l.Split(' ')).FirstOrDefault(f => f.Length > 1 && f[1] == "/")?[0]
                : null;
            if (device == null || !device.StartsWith("/dev/"))
            {
                return null;
            }
            var disk = Path.GetFileName(device);
            while (disk.Length > 0 && !Directory.Exists($"/sys/block/{disk}"))
            {
                disk = disk.Substring(0, disk.Length - 1);
            }
            return File.Exists($"/sys/block/{disk}/serial") ? $"/sys/block/{disk}/serial" : $"/sys/block/{disk}/device/serial";
        }

        private class SysfsValue : IDeviceIdComponent
        {
            private readonly string _path;

            public SysfsValue(string path)
            {
                _path = path;
            }

            public string GetValue()
            {
                try
                {
                    return _path != null && File.Exists(_path) ? File.ReadAllText(_path).Trim() : null;
                }
                catch (IOException)
                {
                    return null;
                }
                catch (System.UnauthorizedAccessException)
                {
                    return null;
                }
            }
        }
    }
}
