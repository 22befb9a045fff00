/*
 * Builds the list of USB devices shown for redirection by reading devices from the gateway and
 * reconciling each device's DeviceRedirectToRemote flag. It also forwards the user's submitted
 * choices back to the gateway. The _connectedDeviceList field holds the last list returned or
 * submitted. When the plugin reports no real state and the gateway cannot remember state, that
 * list supplies the flag, and it is emptied when the session disconnects. Driver installation and
 * the capability checks are passed straight through to the gateway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public class DesktopDeviceRedirectionInteractor
    {
        private IDesktopDeviceRedirectionGateway _desktopDeviceRedirectionGateway;

        /// <summary>
        /// Cache of the most recent device list. GetUSBDeviceList and UpdateUSBDevicesStatus each
        /// replace it, and a disconnect clears it.
        /// </summary>
        private List<DeviceRedirectionDTO> _connectedDeviceList;

        public DesktopDeviceRedirectionInteractor(IDesktopDeviceRedirectionGateway desktopDeviceRedirectionGateway,
            DisconnectEvent disconnectEvent)
        {
            _desktopDeviceRedirectionGateway = desktopDeviceRedirectionGateway;
            _connectedDeviceList = new List<DeviceRedirectionDTO>();
            // Ties the cache's lifetime to the session: after a disconnect, no earlier choice is
            // replayed onto a new device list.
            disconnectEvent.SessionDisconnected += ClearLocalState;
        }

        public async Task<List<DeviceRedirectionDTO>> GetUSBDeviceList()
        {
            var deviceRedirectionDTOList = await _desktopDeviceRedirectionGateway.GetConnectedUSBDevicesAsync();

            // The gateway's list is edited in place and then becomes the cache.
            for (var i = 0; i < deviceRedirectionDTOList.Count; i++)
            {
                var device = deviceRedirectionDTOList[i];

                // On plugins that report per-device IsRedirected, the device model already reflects the
                // real backend state, so the local cache is no longer needed. Re-click of
                // connect/disconnect must toggle from the device's current state.
                if (device.SupportsIsRedirected)
                {
                    deviceRedirectionDTOList[i].DeviceRedirectToRemote = device.IsRedirected;
                    continue;
                }

                // When remembering is OFF, the session-local cache of the last submitted state wins
                // over the value reported by the gateway.
                if (_desktopDeviceRedirectionGateway.CanRememberDevicesState())
                {
                    // When the gateway can remember state, its reported DeviceRedirectToRemote is
                    // kept as is and the cache is not consulted.
                    continue;
                }

                // Devices are matched by DeviceUniqueID. For example, if the cache holds device A
                // with DeviceRedirectToRemote true and the gateway now reports A as false, A is
                // returned as true. A device not in the cache keeps the gateway's value.
                var cachedDevice = _connectedDeviceList.FirstOrDefault(p => p.DeviceUniqueID == device.DeviceUniqueID);
                if (cachedDevice != null)
                {
                    deviceRedirectionDTOList[i].DeviceRedirectToRemote = cachedDevice.DeviceRedirectToRemote;
                }
            }

            // Devices missing from the new gateway list drop out of the cache here. The returned
            // list is the cache instance itself, so later edits by the caller also change the
            // cache.
            _connectedDeviceList = deviceRedirectionDTOList;

            return _connectedDeviceList;
        }

        public async Task UpdateUSBDevicesStatus(List<DeviceRedirectionDTO> deviceList, bool rememberDevicesState = false)
        {
            // The cache is replaced before the gateway call, so it holds the submitted list even
            // when the gateway call throws.
            _connectedDeviceList = deviceList;
            await _desktopDeviceRedirectionGateway.UpdateUSBDevicesStatus(deviceList, rememberDevicesState).ConfigureAwait(continueOnCapturedContext:false);
        }

        public bool CanRememberDevicesState()
        {
            return _desktopDeviceRedirectionGateway.CanRememberDevicesState();
        }

        private void ClearLocalState(object sender, EventArgs e)
        {
            _connectedDeviceList.Clear();
        }
        
        public bool CanInstallDriver()
        {
            return _desktopDeviceRedirectionGateway.CanInstallUsbDriver();
        }

        public bool CanUpdateDriver()
        {
            return _desktopDeviceRedirectionGateway.CanUpdateUsbDriver();
        }

        public async Task<bool> InstallDriver()
        {
            return await _desktopDeviceRedirectionGateway.InstallUsbDriver().ConfigureAwait(continueOnCapturedContext:false);
        }
    }
}
