/*
 * No-op IUsbDevicesWatcher: Start and Stop do nothing, and DeviceListChanged is never raised.
 */
using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public class EmptyUsbDevicesWatcher : IUsbDevicesWatcher
    {

        public void Start() { }
        
        public void Stop() { }

        public event Func<Task> DeviceListChanged;
    }
}
