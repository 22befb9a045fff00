// Stand-in for the Windows builder calls of the DeviceId 5.x package (AddProcessorId,
// AddMotherboardSerialNumber, AddSystemDriveSerialNumber) that WindowsDevice.GetDeviceUUID makes.
// Only DeviceId 6.11.0 is served, and its core package no longer holds them. Each call adds a
// component that reads one WMI property through the served System.Management package; where WMI
// is missing (Linux), reading the value throws and WindowsDevice falls back to the serial number.
using System;
using System.Management;
using DeviceId;
using WorkSpacesClient.WindowsCommon.CommonInteractors;

namespace WorkSpacesClient.WindowsCommon.Infrastructure
{
    public static class WindowsDeviceIdBuilderExtensions
    {
        public static DeviceIdBuilder AddProcessorId(this DeviceIdBuilder builder)
        {
            return builder.AddComponent("ProcessorId", new WmiDeviceIdComponent("Win32_Processor", "ProcessorId", null));
        }

        public static DeviceIdBuilder AddMotherboardSerialNumber(this DeviceIdBuilder builder)
        {
            return builder.AddComponent("MotherboardSerialNumber", new WmiDeviceIdComponent("Win32_BaseBoard", "SerialNumber", null));
        }

        public static DeviceIdBuilder AddSystemDriveSerialNumber(this DeviceIdBuilder builder)
        {
            var systemDrive = Environment.GetEnvironmentVariable("SystemDrive");
            return builder.AddComponent("SystemDriveSerialNumber", new WmiDeviceIdComponent("Win32_LogicalDisk", "VolumeSerialNumber",
                disk => string.Equals(disk["DeviceID"]?.ToString(), systemDrive, StringComparison.OrdinalIgnoreCase)));
        }

        private sealed class WmiDeviceIdComponent : IDeviceIdComponent
        {
            private readonly string _wmiClass;
            private readonly string _property;
            private readonly Func<ManagementBaseObject, bool> _match;

            public WmiDeviceIdComponent(string wmiClass, string property, Func<ManagementBaseObject, bool> match)
            {
                _wmiClass = wmiClass;
                _property = property;
                _match = match;
            }

            public string GetValue()
            {
                return WmiInteractor.FirstPropertyValue(_wmiClass, _property, _match);
            }
        }
    }
}
