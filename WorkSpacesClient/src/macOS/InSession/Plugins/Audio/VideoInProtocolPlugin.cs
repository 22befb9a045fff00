/*
 * Offers a camera to the remote host as a video-in plugin and streams its frames over the protocol
 * channel. The host picks a camera with UseDevice, which only records its ID. Start then proposes
 * that camera's resolutions, and AcceptResolution stores one the camera supports. StartCamera
 * builds a capture session from the stored device and resolution, and each frame then reaches
 * DidOutputSampleBuffer on a dispatch queue and is sent as BGRA pixels. StartCamera and StopCamera
 * share the session fields under a one-slot semaphore. StopCamera clears the chosen resolution,
 * and Stop also clears the chosen device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AVFoundation;
using CoreFoundation;
using CoreMedia;
using CoreVideo;
using Foundation;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession.Highlander;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.macOS.InSession.Plugins.Audio;

/// <summary>
/// Implementing the video sample-buffer delegate is what lets the output call DidOutputSampleBuffer
/// with each captured frame.
/// </summary>
public class VideoInProtocolPlugin : NSObject, IPluginDetails, IAVCaptureVideoDataOutputSampleBufferDelegate
{
    public bool AutoStart => true;

    public PluginType PluginType => PluginType.VideoIn;
    public string Name => "video_in";
    /// <summary>
    /// The channel number is the integer value of PluginType.VideoIn, so type and channel always
    /// agree, and Cleanup deregisters with this same value.
    /// </summary>
    public int ChannelId => (int)PluginType.VideoIn;

    private AVCaptureSession session;
    private AVCaptureDeviceInput _videoInput;
    private AVCaptureVideoDataOutput output;
    private DispatchQueue queue;
    private NSObject _wasDisconnectedSubscription;

    /// <summary>
    /// With an initial and maximum count of 1, this acts as an async mutex, taken only by
    /// StartCamera and StopCamera.
    /// </summary>
    private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Holds the UniqueID of the chosen camera, or null when none is chosen; GetCurrentDevice,
    /// Start and the resolution lookups all key off it.
    /// </summary>
    private string _currentDevice;
    /// <summary>
    /// Set only by AcceptResolution for a supported size and cleared by StopCamera; StartCamera
    /// refuses to run while it is null.
    /// </summary>
    private DesiredResolution _desiredResolution;

    public void Cleanup()
    {
        Log.Info($"Stop plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");

        // The session is torn down before plugin_deregister releases the channel.
        Stop();

        Log.Info($"Deregister plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");
        HighlanderWrapper.plugin_deregister(ChannelId);
        Log.Info($"Completed Cleanup of plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");
    }

    /// <summary>
    /// Proposes every supported resolution of the chosen camera to the host; it does not start
    /// capture.
    /// </summary>
    public void Start()
    {
        var currentDevice = GetCurrentDevice();
        if (currentDevice == null) return;

        var supportedResolutions = GetCurrentDeviceResolutions();
        if (supportedResolutions == null) return;

        // The native array is sized to the list and filled at indexes 0 to Count-1; for example,
        // three resolutions give an array of 3, items 0, 1 and 2, and a count of 3 passed
        // alongside it.
        var props = HighlanderWrapper.new_CGCLVideoProperties_Array(supportedResolutions.Count);
        for (var i = 0; i < supportedResolutions.Count; i++)
        {
            var videoProps = new CGCLVideoProperties();
            videoProps.width = supportedResolutions[i].Width;
            videoProps.height = supportedResolutions[i].Height;
            HighlanderWrapper.CGCLVideoProperties_Array_setitem(props, i, videoProps);
        }

        HighlanderWrapper.cgcl_propose_video_in_properties_array(props, (uint)supportedResolutions.Count);
    }

    public void Stop()
    {
        // Blocks until StopCamera finishes, so callers see the camera stopped on return.
        StopCamera().Wait();
        _currentDevice = null;
    }

    public bool UseDevice(string device)
    {
        if (device == null)
        {
            // A null device means the host wants no camera.
            Stop();
            return true;
        }

        // IDs are compared as exact strings; an unknown ID returns false and leaves the previous
        // choice as it was.
        var foundDevice = GetAllDevices().FirstOrDefault(p => p.UniqueID == device);
        if (foundDevice == null)
        {
            return false;
        }

        // Only records the choice; capture begins when StartCamera runs.
        _currentDevice = foundDevice.UniqueID;
        return true;
    }

    public async Task<bool> AcceptResolution(DesiredResolution desiredResolution)
    {
        // A 32x32 request from the host means stop the camera, not a real resolution.
        if (desiredResolution.Width == 32 && desiredResolution.Height == 32)
        {
            // Stop camera
            Log.Debug("Camera Stop Requested by host");
            await StopCamera().ConfigureAwait(false);
            return true;
        }

        // The lookup goes through _currentDevice, so a camera must already have been chosen with
        // UseDevice, or this returns false.
        var supportedResolutions = GetCurrentDeviceResolutions();
        if (supportedResolutions == null) return false;

        // Width and height must both match a listed entry; for example, 1280x720 is accepted only
        // if the camera offers exactly that size at about 30 fps.
        var canSupport = supportedResolutions.Any(p => p.Width == desiredResolution.Width &&
                                                       p.Height == desiredResolution.Height);
        // An unsupported size leaves the previous desired resolution in place.
        if (canSupport)
        {
            _desiredResolution = desiredResolution;
        }

        return canSupport;
    }

    public async Task StartCamera()
    {
        Log.Debug("Starting Camera");

        // The semaphore keeps start and stop from interleaving; both rebuild or tear down the same
        // session fields.
        await _semaphore.WaitAsync();
        Log.Debug("Starting Camera (after Lock Start)");
        try
        {
            // StopCamera clears the desired resolution, so a start racing a stop request does
            // nothing.
            if (_desiredResolution == null)
            {
                Log.Debug(
                    "Attempting to start the camera with no resolution (likely after been told to stop). Preventing");
                return;
            }

            // A new session is built on every start; StopCamera disposes and nulls the previous
            // one.
            session = new AVCaptureSession();

            // Add camera removal notification handler
            _wasDisconnectedSubscription = AVCaptureDevice.Notifications.ObserveWasDisconnected(DeviceRemoved);
            // The camera is looked up again by its stored ID at start time, so the instance used
            // is the one currently attached.
            var newDevice = AVCaptureDevice.Devices.Where(p => p.HasMediaType(AVMediaTypes.Video))
                .FirstOrDefault(p => p.UniqueID == _currentDevice);

            var newInput = AVCaptureDeviceInput.FromDevice(newDevice);
            if (newInput == null)
            {
                Log.Error(
                    "Camera permissions is denied for the user, will not send camera input to host");
                return;
            }

            if (session.CanAddInput(newInput))
            {
                Log.Debug("Changed Camera To:" + newDevice.LocalizedName + ", " + newDevice.UniqueID);
                session.AddInput(newInput);
                _videoInput = newInput;
            }
            else
            {
                Log.Debug(
                    "Unable to add video input from device " +
                    newDevice.LocalizedName + " : " + newDevice.UniqueID);
            }

            // The output asks for BGRA frames at the accepted size. It drops frames that arrive
            // while the delegate is still busy instead of queuing them.
            output = new AVCaptureVideoDataOutput
            {
                UncompressedVideoSetting = new AVVideoSettingsUncompressed
                {
                    PixelFormatType =  CVPixelFormatType.CV32BGRA,
                    Width = _desiredResolution.Width,
                    Height = _desiredResolution.Height
                },
                AlwaysDiscardsLateVideoFrames = true
            };
            // Frames are delivered on this queue, off the caller's thread; StopCamera disposes it
            // together with the session.
            queue = new DispatchQueue("WspVideoInQueue");
            output.SetSampleBufferDelegate(this, queue);
            session.AddOutput(output);
            session.StartRunning();
        }
        catch (Exception e)
        {
            Log.Error($"Failed to start the camera with an exception: {e}");
            // The exception is rethrown after logging, and the finally block still releases the
            // semaphore.
            throw;
        }
        finally
        {
            _semaphore.Release();
            Log.Info("Starting the camera - Semaphore Completed");
        }
    }

    public async Task StopCamera()
    {
        Log.Info("Stopping the camera from emitting frames");

        // ConfigureAwait(false) lets the teardown resume on a pool thread instead of the captured
        // context.
        await _semaphore.WaitAsync().ConfigureAwait(false);
        try
        {
            Log.Info("Stopping the camera from emitting frames - Inside Semaphore");

            // The subscription is dropped first, so removal notifications stop reaching
            // DeviceRemoved while the session is being torn down.
            _wasDisconnectedSubscription?.Dispose();

            session?.StopRunning();
            session?.Dispose();
            output?.Dispose();
            _videoInput?.Dispose();
            queue?.Dispose();

            session = null;
            output = null;
            _videoInput = null;
            queue = null;

            _wasDisconnectedSubscription = null;
            // With this cleared, a later StartCamera does nothing until AcceptResolution succeeds
            // again.
            _desiredResolution = null;
        }
        catch (Exception e)
        {
            Log.Error($"Exception while stopping the camera device: {e}");
            throw;
        }
        finally
        {
            _semaphore.Release();
            Log.Info("Stopping the camera from emitting frames - Semaphore Completed");
        }
    }

    private void DeviceRemoved(object sender, NSNotificationEventArgs e)
    {
        // When no camera is chosen, there is nothing whose removal matters.
        if (string.IsNullOrWhiteSpace(_currentDevice))
        {
            return;
        }

        // This runs after a disconnect, so if the chosen ID is still listed, the device that left
        // was a different one.
        var currentDevice = GetAllDevices().FirstOrDefault(p => p.UniqueID == _currentDevice);
        if (currentDevice == null)
        {
            Log.Debug("Current Video In Device Removed: " + _currentDevice);
            // Only the removal of the camera in use stops capture; other devices leaving are
            // ignored.
            Stop();
        }
    }

    [Export("captureOutput:didOutputSampleBuffer:fromConnection:")]
    public void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer,
        AVCaptureConnection connection)
    {
        if (sampleBuffer == null) return;
        using var sample = sampleBuffer;

        var buffer = (CVPixelBuffer)sampleBuffer.GetImageBuffer();

        if (buffer == null) return;

        // The base address is only valid while the buffer is locked, so the frame is sent inside
        // the lock and unlocked in finally.
        if (buffer.Lock(CVPixelBufferLock.None) != CVReturn.Success)
            return;

        try
        {
            // Plane 0 holds the whole frame, because 32-bit BGRA is a single interleaved plane.
            var address = buffer.GetBaseAddress(0);

            // Disposing the wrapper after the send leaves the pixel memory alone, since that
            // belongs to the CVPixelBuffer.
            using var cgclFrameBuffer = new CGCLFrameBuffer();
            cgclFrameBuffer.buffer = address;
            // Stride assumes 4 bytes per pixel for BGRA and no row padding, e.g. 1280 wide gives
            // 5120.
            cgclFrameBuffer.stride = (int)buffer.Width * 4;
            cgclFrameBuffer.pixel_format = 0;

            // The call is made before finally unlocks the buffer, so the base address stays valid
            // for the whole send.
            HighlanderWrapper.cgcl_send_video_in(cgclFrameBuffer);
        }
        finally
        {
            buffer.Unlock(CVPixelBufferLock.None);
            // The pixel buffer is released only after it is unlocked; the sample buffer itself is
            // disposed by the using declaration above.
            buffer.Dispose();
        }
    }

    public Task<IEnumerable<PluginDevice>> GetDevices()
    {
        // The LINQ query is deferred, so the devices are read only when the caller enumerates the
        // result.
        return Task.FromResult(GetAllDevices().Select(p => new PluginDevice(p.UniqueID, p.LocalizedName)));
    }

    private IEnumerable<AVCaptureDevice> GetAllDevices()
    {
        // The device list is queried fresh on every call and filtered to those carrying video, so
        // cameras attached or removed since the last call are reflected.
        return AVCaptureDevice.Devices.Where(p => p.HasMediaType(AVMediaTypes.Video));
    }

    private AVCaptureDevice GetCurrentDevice()
    {
        // Returns null when no camera is chosen or when the chosen camera is no longer attached.
        return GetAllDevices().FirstOrDefault(p => p.UniqueID == _currentDevice);
    }

    private List<DesiredResolution> GetCurrentDeviceResolutions()
    {
        var foundDevice = GetCurrentDevice();
        if (foundDevice == null)
        {
            return null;
        }

        var supportedResolutions = new List<DesiredResolution>();

        // A format can add the same size once for each frame-rate range that reaches the
        // threshold, and several formats can share a size.
        foreach (var format in foundDevice.Formats)
        {
            // Formats that give no video description are skipped, so only entries with real
            // dimensions are considered.
            var desc = (CMVideoFormatDescription)format.FormatDescription;
            if (desc == null) continue;

            foreach (AVFrameRateRange frameRateRange in format.VideoSupportedFrameRateRanges)
            {
                // Only formats that reach about 30 fps are offered; 29 also admits rates like
                // 29.97.
                if (frameRateRange.MaxFrameRate >= 29)
                {
                    supportedResolutions.Add(new DesiredResolution(desc.Dimensions.Width, desc.Dimensions.Height));
                }

                Log.Debug(
                    $"Format MediaType:{format.FormatDescription.MediaType} MediaSubType:{format.FormatDescription.MediaSubType}, Resolution:w{desc.Dimensions.Width}:h{desc.Dimensions.Height} VideoCodec:{format.FormatDescription.VideoCodecType}, MaxFR:{frameRateRange.MaxFrameRate} MinFR{frameRateRange.MinFrameRate} ");
            }
        }

        // One resolution can appear in several formats and frame ranges; Distinct removes the
        // repeats, assuming DesiredResolution compares by value.
        return supportedResolutions.Distinct().ToList();
    }
}
