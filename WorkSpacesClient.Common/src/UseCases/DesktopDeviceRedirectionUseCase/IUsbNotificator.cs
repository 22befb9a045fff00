/*
 * Exposes an async DeviceListChanged event and a NotifyChanges call that signals changes.
 */
using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public interface IUsbNotificator
    {
        event Func<Task>? DeviceListChanged;
        void NotifyChanges();
    }
}
