/*
 * Watches WMI for USB hub instances being created or deleted, and raises DeviceListChanged on the
 * main thread once the changes settle. Both WMI watchers feed DeviceChangedEvent, which restarts a
 * 500 ms timer. Only when no new event arrives for that long does the timer's handler pass the
 * notification through the window manager. Start must be called for any events to arrive, and
 * Dispose detaches all handlers.
 */
using System;
using System.Management;
using System.Timers;
using Timer = System.Timers.Timer;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;

namespace WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase
{
    public class UsbDevicesWatcher : IUsbDevicesWatcher
    {
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Debounce timer that stays disabled until the first device event; each event restarts its
        /// 500 ms countdown.
        /// </summary>
        private readonly Timer _deviceChangedTimer = new Timer(500) { Enabled = false };
        private ManagementEventWatcher _insertWatcher;
        private ManagementEventWatcher _removeWatcher;

        public UsbDevicesWatcher(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            _deviceChangedTimer.Elapsed += UsbDeviceListChanged;
            try
            {
                // WITHIN 2 makes WMI poll for new Win32_USBHub instances every two seconds, so a
                // plugged-in device can take up to that long to be seen.
                var insertWatcherQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                _insertWatcher = new ManagementEventWatcher(insertWatcherQuery);
                _insertWatcher.EventArrived += DeviceChangedEvent;

                var removeWatcherQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                _removeWatcher = new ManagementEventWatcher(removeWatcherQuery);
                _removeWatcher.EventArrived += DeviceChangedEvent;
            }
            catch (Exception e)
            {
                // Any watcher that was not built stays null, and Start and Stop skip it through
                // the null-conditional calls.
                Log.Warning("Unable to construct USB Device Watcher, meaning devices will not update in device redirection dialog: " + e.Message);
            }
        }

        public event Func<System.Threading.Tasks.Task> DeviceListChanged;

        public void Start()
        {
            try
            {
                _insertWatcher?.Start();
                _removeWatcher?.Start();
            }
            catch (Exception e)
            {
                Log.Warning("Unable to start USB Device Watcher, meaning devices will not update in device redirection dialog: " + e.Message);
            }
        }

        public void Stop()
        {
            try
            {
                _insertWatcher?.Stop();
                _removeWatcher?.Stop();
            }
            catch (Exception e)
            {
                Log.Warning("Unable to stop USB Device Watcher: " + e.Message);
            }

        }

        /// <summary>
        /// Restarting the timer collapses a burst of events into one notification. Example: events
        /// at 0, 100 and 200 ms fire the handler once, about 700 ms after the first.
        /// </summary>
        private void DeviceChangedEvent(object sender, EventArrivedEventArgs e)
        {
            _deviceChangedTimer.Stop();
            _deviceChangedTimer.Start();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the event is invoked
        /// through the window manager's main-thread dispatch. Stopping the timer first makes it
        /// fire only once per burst.
        /// </summary>
        private void UsbDeviceListChanged(object sender, ElapsedEventArgs e)
        {
            _deviceChangedTimer.Stop();
            _windowManager.ExecuteOnMainThread(() =>
            {
                DeviceListChanged?.Invoke();
            });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            _deviceChangedTimer.Elapsed -= UsbDeviceListChanged;
            _deviceChangedTimer?.Dispose();

            // Watchers are set to null after disposal, so a later Start or Stop does nothing.
            if (_insertWatcher != null)
            {
                _insertWatcher.EventArrived -= DeviceChangedEvent;
                _insertWatcher?.Dispose();
                _insertWatcher = null;
            }

            if (_removeWatcher != null)
            {
                _removeWatcher.EventArrived -= DeviceChangedEvent;
                _removeWatcher.Dispose();
                _removeWatcher = null;
            }
        }
    }
}
