using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using Xunit;

namespace WorkSpacesClient.Tests
{
    /// <summary>
    /// The device-redirection list shows each plugged-in USB device with the type its class code names.
    /// </summary>
    public class DeviceRedirectionTests
    {
        /// <summary>
        /// A gateway over a plugin's USB device list; the repository has no gateway of its own.
        /// </summary>
        private class PluginGateway : IDesktopDeviceRedirectionGateway
        {
            private readonly IEnumerable<UsbDevice> _devices;
            public PluginGateway(params UsbDevice[] devices) => _devices = devices;

            public Task<List<DeviceRedirectionDTO>> GetConnectedUSBDevicesAsync() =>
                Task.FromResult(_devices.Select(d => new DeviceRedirectionDTO
                {
                    DeviceUniqueID = d.Id, DeviceFriendlyName = d.Name, DeviceType = d.DeviceType,
                }).ToList());

            public Task UpdateUSBDevicesStatus(List<DeviceRedirectionDTO> deviceList, bool rememberDevicesState = false) => Task.CompletedTask;
            public bool CanInstallUsbDriver() => false;
            public bool CanUpdateUsbDriver() => false;
            public Task<bool> InstallUsbDriver() => Task.FromResult(false);
        }

        [Fact]
        public async Task VideoClassIsACameraAndHidClassIsNot()
        {
            var interactor = new DesktopDeviceRedirectionInteractor(new PluginGateway(
                new UsbDevice("Webcam", "0E", "cam", "0"), new UsbDevice("Keyboard", "03", "kbd", "0")), new DisconnectEvent());

            var devices = await interactor.GetUSBDeviceList();

            Assert.Equal(RedirectedDeviceType.UsbCamera, devices.Single(d => d.DeviceUniqueID == "cam").DeviceType);
            Assert.Equal(RedirectedDeviceType.UsbOther, devices.Single(d => d.DeviceUniqueID == "kbd").DeviceType);
        }
    }
}
