/*
 * Connects the session's audio, webcam and USB components to the client's plugin interface. The
 * constructor subscribes to property changes on the audio and webcam components and to collection
 * changes on the USB device list, so most state is updated from those handlers rather than by
 * direct calls. Webcam state is held in _attachedWebcam and _requestedWebcamDeviceName; a request
 * that cannot be served yet is stored by name and retried on a later webcam event once the status
 * is Available. USB devices are wrapped under generated ids in a dictionary that EnableUsbDevice,
 * DisableUsbDevice and GetUsbDevices read, and enabling audio-in can be deferred until recording
 * becomes available.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using DcvWpf;
using WorkSpacesClient.Common.UseCases.DesktopDeviceRedirectionUseCase;
using System.Collections.Specialized;
using System.Threading;
using WorkSpacesClient.Windows.Utils;

namespace WorkSpacesClient.Windows.InSession.Dcv
{
    /// <summary>
    /// Reports and manages capabilities related to audio and video input devices.
    /// </summary>
    public class DcvAVPlugin : IAVPlugin
    {
        /// <summary>
        /// Pairs a device reported by the USB component with the protocol UsbDevice record handed
        /// to callers; Redirected on the record follows the last share or unshare that succeeded.
        /// </summary>
        public class DcvUsbDevice
        {
            public IUsbDevice dcvUSBDevice;
            public WorkSpacesClient.Common.Protocol.UsbDevice usbDevice;
            /// <summary>
            /// Blocks the calling thread until the share finishes and returns false instead of
            /// throwing, so on failure Redirected keeps its previous value.
            /// </summary>
            public bool TryRedirectDevice()
            {
                try
                {
                    Log.Info("Redirecting device: {deviceName}", dcvUSBDevice.Name);
                    // Waits for the share, so a failure reaches the catch before Redirected is set.
                    dcvUSBDevice.ShareAsync(default(CancellationToken)).GetAwaiter().GetResult();
                    usbDevice.Redirected = true;
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("Unable to redirect USB device {Name}. Exception: {error}", dcvUSBDevice.Name, ex);
                    return false;
                }
            }

            /// <summary>
            /// Counterpart of TryRedirectDevice: blocks on the unshare, logs any exception and
            /// returns false, leaving Redirected unchanged in that case.
            /// </summary>
            public bool TryUseLocally()
            {
                try
                {
                    // Waits for the unshare, so a failure reaches the catch before Redirected is cleared.
                    dcvUSBDevice.UnshareAsync().GetAwaiter().GetResult();
                    usbDevice.Redirected = false;
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("Unable to unshare USB device {Name}. Exception: {error}", dcvUSBDevice.Name, ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// Keys are the GUID strings (format "N", 32 hex digits) created when a device is added;
        /// these are the device ids callers pass to EnableUsbDevice and DisableUsbDevice.
        /// </summary>
        private Dictionary<string, DcvUsbDevice> _usbDevices = new();

        private IAudioComponent _audio;
        private IStreamingComponent _webcam;
        private IUsbComponent _usb;
        private IUsbNotificator _usbNotificator;
        /// <summary>
        /// Set by AttachWebcam and cleared by DetachCurrentWebcam; because AttachAsync is not
        /// awaited, a non-null value can name a device whose attach is still in progress.
        /// </summary>
        public IStreamingDevice _attachedWebcam;

        /// <summary>
        /// True until the first IsRecordingAvailable change is handled; cleared then so later
        /// availability changes do not unmute the microphone again.
        /// </summary>
        private bool _initSetting;
        /// <summary>
        /// Name of a webcam to attach once the component reports Available; the webcam handler sets
        /// it to null as soon as it acts on it.
        /// </summary>
        private string _requestedWebcamDeviceName;
        private bool _rememberWebcamState;

        /// <summary>
        /// Create a capabilities service.
        /// </summary>
        /// <param name="audio">The audio component to check availability statuses on.</param>
        /// <param name="webcam">The webcam component to check and change the status and device on.</param>
        /// <param name="requestedWebcamDeviceName">Name of requested webcam device that should be attached</param>
        /// <param name="initialAudioInSetting">Whether audio-in should be enabled once recording becomes available</param>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="webcam"/> is null.</exception>
        public DcvAVPlugin(IAudioComponent audio,
                           IStreamingComponent webcam,
                           string requestedWebcamDeviceName,
                           IUsbComponent usb,
                           IUsbNotificator usbNotificator,
                           bool initialAudioInSetting,
                           bool rememberWebcamState)
        {
            _attachedWebcam = null;
            // Only webcam is checked here; audio is used without a check when its event is
            // subscribed, while usb and usbNotificator are null-checked where they are used.
            _webcam = webcam ?? throw new ArgumentNullException(nameof(webcam));
            _audio = audio;
            _usb = usb;
            _usbNotificator = usbNotificator;
            _webcam.PropertyChanged += Webcam_PropertyChanged;
            _audio.PropertyChanged += Audio_PropertyChanged;
            this._requestedWebcamDeviceName = requestedWebcamDeviceName;
            _initSetting = initialAudioInSetting;
            _rememberWebcamState = rememberWebcamState;
            // The subscription happens only if the device collection raises change notifications.
            // Devices already in the collection at this point are not added to the dictionary,
            // which is filled only by later changes.
            if (usb?.AllDevices is INotifyCollectionChanged observableDevices)
                observableDevices.CollectionChanged += AllDevices_CollectionChanged;
            Log.Debug("Created AV plugin");
        }

        /// <summary>
        /// A Remove deletes every wrapper whose IUsbDevice is the removed object by reference. Any
        /// other action with new items, including Replace, wraps each new IUsbDevice under a fresh
        /// id and does not remove old items. Reset changes nothing here but still triggers the
        /// notification.
        /// </summary>
        private void AllDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (var removedItem in e.OldItems)
                {
                    var removedItemDevice = removedItem as IUsbDevice;
                    // ToList collects the matches before removing them, because removing from a
                    // Dictionary while enumerating it throws InvalidOperationException.
                    _usbDevices.Where(x => x.Value.dcvUSBDevice == removedItem).ToList().ForEach(kvp => _usbDevices.Remove(kvp.Key));
                    Log.Debug("Device {device} was removed", removedItemDevice.Name);
                }
            }
            else if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (var addedItem in e.NewItems)
                {
                    // We are only interested in USB devices.
                    if (addedItem is not IUsbDevice addedUsbDevice)
                        continue;

                    DcvUsbDevice deviceItem = new DcvUsbDevice();
                    // Each arrival gets a new random id, so a device that is unplugged and plugged
                    // back in gets a different id.
                    string deviceId = Guid.NewGuid().ToString("N");
                    deviceItem.usbDevice = new WorkSpacesClient.Common.Protocol.UsbDevice(addedUsbDevice.Name,
                                                                                          addedUsbDevice.Info.BaseClass.ToString(),
                                                                                          deviceId, "0", null);
                    deviceItem.dcvUSBDevice = addedUsbDevice;
                    deviceItem.usbDevice.IsHID = true;
                    // Only devices whose share status is CantChange are flagged Disabled on the
                    // record.
                    deviceItem.usbDevice.Disabled = addedUsbDevice.Status == UsbShareStatus.CantChange;
                    deviceItem.usbDevice.FilterString = ConstructFilterString(addedUsbDevice);
                    _usbDevices.Add(deviceId, deviceItem);

                    // The result is ignored; a failed auto-share is only logged inside
                    // TryRedirectDevice.
                    if (addedUsbDevice.SupportsAutoShare)
                        deviceItem.TryRedirectDevice();

                    Log.Debug("Device {device} was attached", addedUsbDevice.Name);
                }
            }
            // Listeners are notified after every collection change, even when this handler made no
            // change to the dictionary.
            _usbNotificator?.NotifyChanges();
        }

        /// <summary>
        /// Joins with commas the device name with spaces and commas removed, then the base class,
        /// subclass, protocol, vendor id and product id (each via ToString), then two fixed "0"
        /// fields. For example, the name "My Mouse, USB" becomes "MyMouseUSB", so the name cannot
        /// add extra fields. A null name leaves the first field empty.
        /// </summary>
        private static string ConstructFilterString(IUsbDevice device)
        {
            string info_text = device.Name;
            info_text = info_text?.Replace(" ", "");
            info_text = info_text?.Replace(",", "");
            return info_text + "," + device.Info.BaseClass.ToString() + "," + device.Info.SubClass.ToString() + "," + device.Info.Protocol.ToString() + "," + device.Info.VendorId.ToString() + "," + device.Info.ProductId.ToString() + "," + "0,0";
        }

        /// <summary>
        /// Runs once: the first IsRecordingAvailable change while the initial setting is on calls
        /// EnableAudioIn, which does nothing if recording is still unavailable. The flag is cleared
        /// either way, so there is no retry.
        /// </summary>
        private void Audio_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsRecordingAvailable" && _initSetting)
            {
                EnableAudioIn();
                _initSetting = false;
            }
        }

        public bool CanRememberDevicesState()
        {
            return true;
        }

        /// <summary>
        /// First detaches an attached webcam whose name has left the device list. It goes on only
        /// when a webcam is attached or a request is pending, and the status is Available. It then
        /// takes the pending name, attaches the device with that name, and if that fails and
        /// remembering is on, falls back to the first device.
        /// </summary>
        private void Webcam_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Log.Debug($"Webcam property changed for {e.PropertyName}");

            DetachWebcamIfDeviceRemoved();

            if ((_attachedWebcam != null || _requestedWebcamDeviceName != null)
                && _webcam?.CurrentStatus == StreamingStatus.Available) { } else { return; } 

            var deviceName = _requestedWebcamDeviceName;
            // Cleared before matching so each request is tried once; AttachWebcam stores it again
            // if a webcam is still attached.
            _requestedWebcamDeviceName = null;

            Log.Debug($"\tAttached device = {_attachedWebcam?.DeviceID}, {_attachedWebcam?.DeviceName}");
            Log.Debug($"\tStreaming status = {_webcam?.CurrentStatus}");

            var matchingDevices = _webcam?.Devices?.Where(device => device.DeviceName == deviceName);
            bool requestSet = false;
            if (matchingDevices?.Any() == true)
            {
                Log.Debug($"Attaching requested webcam {deviceName} ({matchingDevices.First().DeviceID})");
                // Device ids travel as invariant-culture decimal strings so that SetVideoDevice
                // can parse them back with uint.Parse.
                requestSet = SetVideoDevice(matchingDevices.First().DeviceID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            if (!requestSet && _rememberWebcamState)
            {
                SetVideoDeviceToFirstAvailable();
            }
        }

        /// <summary>
        /// Returns a list of all available video input devices.
        /// </summary>
        /// <returns>A list of all available video input devices.</returns>
        public Task<IEnumerable<PluginDevice>> GetVideoDevices()
        {
            var webcamList = new List<PluginDevice>();
            try
            {
                Log.Debug("Device list:");
                webcamList = (_webcam.Devices ?? Enumerable.Empty<IStreamingDevice>())
                    .Select(webcamDevice =>
                    {
                        Log.Debug($"\t{webcamDevice.DeviceID}: {webcamDevice.DeviceName}");
                        return new PluginDevice(webcamDevice.DeviceID.ToString(System.Globalization.CultureInfo.InvariantCulture), webcamDevice.DeviceName);
                    })
                    .ToList();
            }
            catch (FeatureUnavailableException)
            {
                Log.Error("Tried to enumerate video-in devices when the feature is unavailable.");
            }
            return Task.FromResult(webcamList.AsEnumerable());
        }

        /// <summary>
        /// Set the video source to be used.
        /// </summary>
        /// <param name="deviceId">The video source id to set.</param>
        /// <returns>True if setting the video source succeeds.</returns>
        public bool SetVideoDevice(string deviceId)
        {
            try
            {
                if (deviceId == null)
                {
                    DetachCurrentWebcam();
                    return true;
                }

                if (_attachedWebcam != null && _attachedWebcam.DeviceID == uint.Parse(deviceId, System.Globalization.CultureInfo.InvariantCulture))
                    return true;

                var matchingDevices = _webcam?.Devices?.Where(device => device.DeviceID == uint.Parse(deviceId, System.Globalization.CultureInfo.InvariantCulture));
                if (matchingDevices?.Any() == true)
                {
                    AttachWebcam(matchingDevices.First());
                    return true;
                }
            }
            catch (FeatureUnavailableException)
            {
                Log.Error($"Attempted to set video-in device {deviceId} when feature is unavailable");
            }
            catch (InvalidOperationException)
            {
                Log.Error($"Attempted to set video-in device when the device is already shared");
            }
            return false;
        }

        /// <summary>
        /// Checks _rememberWebcamState again so the setting also applies when this is reached from
        /// DetachWebcamIfDeviceRemoved.
        /// </summary>
        private bool SetVideoDeviceToFirstAvailable()
        {
            var firstAvailableDevice = _webcam?.Devices?.FirstOrDefault();
            if (firstAvailableDevice == null || !_rememberWebcamState)
                return false;

            Log.Debug($"Current webcam unavailable. Attaching first available webcam {firstAvailableDevice.DeviceID}: {firstAvailableDevice.DeviceName}");
            AttachWebcam(firstAvailableDevice);

            return true;
        }

        /// <summary>
        /// Only changes the flag; the new value takes effect on the next webcam event.
        /// </summary>
        public void UpdateRememberDevicesState(bool persistPeripheralSetting)
        {
            _rememberWebcamState = persistPeripheralSetting;
        }

        public PluginDevice GetAttachedWebcam()
        {
            if (_attachedWebcam == null)
                return null;

            return new PluginDevice(_attachedWebcam.DeviceID.ToString(System.Globalization.CultureInfo.InvariantCulture), _attachedWebcam.DeviceName);
        }

        /// <summary>
        /// Matches by device name rather than id. A null device list counts as unknown, so the
        /// webcam is kept. Once the name is gone, it detaches and, with remembering on, attaches
        /// the first available device.
        /// </summary>
        private void DetachWebcamIfDeviceRemoved()
        {
            if (_attachedWebcam == null)
                return;

            var allCurrentDevices = _webcam?.Devices?.Where(device => device.DeviceName == _attachedWebcam?.DeviceName);
            if (allCurrentDevices == null || allCurrentDevices.Any())
                return;

            DetachCurrentWebcam();
            if (_rememberWebcamState)
                SetVideoDeviceToFirstAvailable();
        }

        /// <summary>
        /// Detaches first; if the component still reports Attached or Transmitting, it stores the
        /// name so Webcam_PropertyChanged can retry once the status is Available. Otherwise it
        /// starts AttachAsync without waiting and records the device immediately.
        /// </summary>
        private void AttachWebcam(IStreamingDevice selectedDevice)
        {
            DetachCurrentWebcam();

            if (WebcamAttached())
            {
                Log.Debug("A webcam is still attached. Saving request until status becomes available...");
                _requestedWebcamDeviceName = selectedDevice.DeviceName;
                return;
            }

            Log.Debug($"Attaching device {selectedDevice.DeviceID}: {selectedDevice.DeviceName}");
            _webcam.AttachAsync(selectedDevice);
            _attachedWebcam = selectedDevice;
            _requestedWebcamDeviceName = null;
        }

        /// <summary>
        /// The decision uses the component status, not _attachedWebcam, so when the component is
        /// not Attached or Transmitting, _attachedWebcam is left as it is.
        /// </summary>
        private void DetachCurrentWebcam()
        {
            if (!WebcamAttached())
            {
                Log.Warning("Attempted to detach webcam when none is attached");
                return;
            }

            Log.Debug($"Detaching webcam {_attachedWebcam?.DeviceID}: {_attachedWebcam?.DeviceName}");
            _attachedWebcam = null;
            _webcam.Detach();
        }

        /// <summary>
        /// Reads the component's status, so the result can differ from whether _attachedWebcam is
        /// set.
        /// </summary>
        private bool WebcamAttached() =>
            _webcam.CurrentStatus == StreamingStatus.Attached || _webcam.CurrentStatus == StreamingStatus.Transmitting;

        /// <summary>
        /// Returns true if this VM has the ability to modify audio-in settings.
        /// </summary>
        /// <returns>True if audio mic enable/disable is supported, false if it is not supported.</returns>
        public bool SupportsAudioInModification()
        {
            // Also true while transmitting, even if IsRecordingAvailable is false.
            return _audio.IsRecordingAvailable || _audio.RecordingStatus == StreamingStatus.Transmitting;
        }

        /// <summary>
        /// Returns true if audio-in is currently enabled.
        /// </summary>
        /// <returns>True is audio-in is enabled, false otherwise.</returns>
        public bool IsAudioInEnabled()
        {
            // Requires recording to be both available and unmuted.
            return _audio.IsRecordingAvailable && !_audio.IsRecordingMuted;
        }

        /// <summary>
        /// Attempts to enable audio-in. No exception is thrown if enabling the microphone fails.
        /// </summary>
        public void EnableAudioIn()
        {
            if (!_audio.IsRecordingAvailable)
            {
                Log.Info("Audio-in is not available. Ignoring request to enable.");
                return;
            }

            Log.Info("Enabling audio-in");
            _audio.IsRecordingMuted = false;
        }

        /// <summary>
        /// Attempts to disable the audio-in. No exception is thrown if disabling the microphone fails.
        /// </summary>
        public void DisableAudioIn()
        {
            if (!_audio.IsRecordingAvailable)
            {
                Log.Info("Audio-in is not available. Ignoring request to disable.");
                return;
            }

            Log.Info("Disabling audio-in");
            _audio.IsRecordingMuted = true;
        }

        public Task<bool> InstallUsbDriver()
        {
            return UsbUpdateHelper.InstallUsbDriver();
        }

        public bool CanInstallUsbDriver()
        {
            // All four conditions must hold; the null check on _usb comes before its property is
            // read, relying on short-circuit evaluation.
            return UsbUpdateHelper.IsAdminInstalled() && _usb != null && _usb.IsUsbSharingAllowed && !UsbUpdateHelper.USBDriverInstalled();
        }

        public bool CanUpdateUsbDriver()
        {
            // Same gate as CanInstallUsbDriver except that it requires an available update instead
            // of a missing driver.
            return UsbUpdateHelper.IsAdminInstalled() && (_usb is not null) && _usb.IsUsbSharingAllowed && UsbUpdateHelper.IsUpdateAvailable();
        }

        /// <summary>
        /// Sets the USB device to use locally.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>True if setting the USB device to use locally succeeds, false otherwise.</returns>
        public bool DisableUsbDevice(string deviceId)
        {
            DcvUsbDevice deviceItem;
            // Unknown ids, including ids of removed devices, return false without touching any
            // device.
            if (!_usbDevices.TryGetValue(deviceId, out deviceItem))
                return false;

            return deviceItem.TryUseLocally();
        }

        /// <summary>
        /// Sets the USB device to redirect/enable.
        /// </summary>
        /// <param name="deviceId">The device id.</param>
        /// <returns>True if setting the USB device to redirect/enable succeeds, false otherwise.</returns>
        public bool EnableUsbDevice(string deviceId)
        {
            DcvUsbDevice deviceItem;
            if (!_usbDevices.TryGetValue(deviceId, out deviceItem))
                return false;

            return deviceItem.TryRedirectDevice();
        }

        /// <summary>
        /// Returns a list of all known USB devices.
        /// </summary>
        /// <returns>A list of all known USB devices.</returns>
        private List<WorkSpacesClient.Common.Protocol.UsbDevice> GetUsbDevicesInternal()
        {
            // Returns the record objects held in the dictionary, in its enumeration order, so
            // callers see later Redirected changes on them.
            List<WorkSpacesClient.Common.Protocol.UsbDevice> list = new List<WorkSpacesClient.Common.Protocol.UsbDevice>();

            foreach (DcvUsbDevice deviceItem in _usbDevices.Values)
            {
                list.Add(deviceItem.usbDevice);
            }

            return list;
        }

        public IEnumerable<WorkSpacesClient.Common.Protocol.UsbDevice> GetUsbDevices()
        {
            // When sharing is unavailable, an empty sequence is returned, but the dictionary is
            // still kept and updated.
            if (_usb != null && _usb.IsUsbSharingAvailable)
            {
                return GetUsbDevicesInternal();
            }
            else
            {
                return Enumerable.Empty<WorkSpacesClient.Common.Protocol.UsbDevice>();
            }
        }
    }
}
