/*
 * Watches USB devices between Start and Stop and raises an async DeviceListChanged event.
 */
using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public interface IUsbDevicesWatcher
    {
        event Func<Task>? DeviceListChanged;
        void Start();
        void Stop();
    }
}
