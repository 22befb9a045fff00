/*
 * Drives the USB redirection view. Whenever the device watcher or the notificator signals a
 * change, BeginUseCase rereads the device list through DesktopDeviceRedirectionInteractor. It then
 * pushes the list to the Ui along with driver install, driver update and remember-state visibility
 * and the stored remember-state setting. User edits come back through UpdateDevicesState, and a
 * successful driver install triggers a refresh. The watcher is started in the constructor;
 * OnDispose stops it and removes both event subscriptions.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase
{
    public class DesktopDeviceRedirectionPresenter : PresenterBase<IDesktopDeviceRedirectionPresenterOutput>,
        IDesktopDeviceRedirectionPresenterInput
    {
        private ActionContext _actionContext;

        private readonly DesktopDeviceRedirectionInteractor _desktopDeviceRedirectionInteractor;
        private readonly IUsbDevicesWatcher _watcher;
        private ISettingsInteractor _settingsInteractor;
        private readonly IUsbNotificator _usbNotificator;


        public DesktopDeviceRedirectionPresenter(
            DesktopDeviceRedirectionInteractor desktopDeviceRedirectionInteractor,
            IUsbDevicesWatcher watcher,
            IUsbNotificator usbNotificator,
            ISettingsInteractor settingsInteractor)
        {
            EnableDisposing = true;
            _desktopDeviceRedirectionInteractor = desktopDeviceRedirectionInteractor;
            _settingsInteractor = settingsInteractor;
            _watcher = watcher;
            // Both sources share one handler, so a change from either one refreshes the whole
            // view.
            _watcher.DeviceListChanged += DeviceListChanged;
            // Start is called after the handler is attached, so events raised from the start
            // onward reach DeviceListChanged.
            _watcher.Start();
            _usbNotificator = usbNotificator;
            _usbNotificator.DeviceListChanged += DeviceListChanged;
        }

        private async Task DeviceListChanged()
        {
            await BeginUseCase();
        }

        public async Task BeginUseCase()
        {
            // With no Ui set, the refresh is skipped with a warning, since every later step writes
            // to Ui.
            if (Ui == null)
            {
                Log.Warning("Ui object is null in DesktopDeviceRedirectionPresenter::BeginUseCase");
                return;
            }

            // The device list is awaited first. The setting and the capability flags are read
            // after it returns, and then all values are pushed to the Ui in one pass.
            var deviceRedirectionList = await _desktopDeviceRedirectionInteractor.GetUSBDeviceList();
            bool rememberDevicesState = GetRememberDevicesStateSetting();
            Ui.PopulateDeviceList(deviceRedirectionList);
            Ui.ShowDeviceDriverInstallUi(_desktopDeviceRedirectionInteractor.CanInstallDriver());
            Ui.ShowDeviceDriverUpdateUi(_desktopDeviceRedirectionInteractor.CanUpdateDriver());
            Ui.ShowRememberDevicesStateCheckbox(_desktopDeviceRedirectionInteractor.CanRememberDevicesState());
            Ui.SetRememberDevicesStateProperty(rememberDevicesState);
        }

        public void Initialize(ActionContext actionContext)
        {
            _actionContext = actionContext;
        }

        /// <summary>
        /// This method is async void, so the try/catch keeps exceptions from escaping to the
        /// caller's context; a failure only emits an Error metric and logs the message.
        /// ConfigureAwait(true) resumes on the captured context.
        /// </summary>
        public async void UpdateDevicesState(System.Collections.Generic.List<DeviceRedirectionDTO> deviceList, bool rememberDevicesStateSetting)
        {
            try
            {
                await _desktopDeviceRedirectionInteractor.UpdateUSBDevicesStatus(deviceList, rememberDevicesStateSetting).ConfigureAwait(continueOnCapturedContext:true);
                Metric.Emit(Operation.UpdatePeripheralDevicesState, MetricResult.Success);
            }
            catch (Exception e)
            {
                Metric.Emit(Operation.UpdatePeripheralDevicesState, MetricResult.Error);
                Log.Warning("Exception while updating USB devices status: " + e.Message);
            }
        }

        public bool GetRememberDevicesStateSetting()
        {
            // Reads the stored peripheral setting. This is the checkbox value passed to the Ui,
            // separate from whether the gateway supports remembering state.
            return _settingsInteractor.GetPeripheralDevicesSettings().RememberStateSettings;
        }
        
        public async void InstallDriver()
        {
            try
            {
                // Only a true result from the gateway refreshes the view; false leaves the Ui
                // unchanged and logs nothing.
                if (await _desktopDeviceRedirectionInteractor.InstallDriver().ConfigureAwait(continueOnCapturedContext:true))
                {
                    await BeginUseCase();                    
                }
            }
            catch (Exception e)
            {
                Log.Warning("Exception while installing USB Driver: " + e.Message);
            }
        }

        /// <summary>
        /// Removing both handlers stops later events from calling BeginUseCase on this presenter.
        /// </summary>
        public override void OnDispose()
        {
            _watcher.Stop();
            _watcher.DeviceListChanged -= DeviceListChanged;
            _usbNotificator.DeviceListChanged -= DeviceListChanged;
        }

    }
}
