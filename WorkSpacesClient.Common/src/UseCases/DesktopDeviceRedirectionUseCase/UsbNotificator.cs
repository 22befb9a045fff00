/*
 * Lets code request a device list refresh through NotifyChanges, which raises DeviceListChanged on
 * the main thread by way of the window manager.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.InSession;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public class UsbNotificator : IUsbNotificator
    {
        private readonly IWindowManager _windowManager;
        public event Func<Task> DeviceListChanged;

        public UsbNotificator(IWindowManager windowManager)
        {
            _windowManager = windowManager;
        }

        public void NotifyChanges()
        {
            _windowManager.ExecuteOnMainThread(() =>
            {
                // Handlers are invoked but the returned Task is not awaited; with no subscribers,
                // nothing runs.
                DeviceListChanged?.Invoke();
                return;
            });
            
        }
    }
}
