/*
 * Captures microphone audio on macOS and sends the raw sample bytes over the audio-in plugin
 * channel. Start checks microphone permission and, if the user has not yet been asked, waits for
 * the permission prompt. It then builds a capture session, watches for microphones being connected
 * or disconnected, attaches the current default microphone through SwitchAudio, and asks for
 * interleaved 32-bit float stereo PCM at 44.1 kHz, delivered on a dedicated dispatch queue.
 * DidOutputSampleBuffer passes each delivered buffer's bytes to HighlanderWrapper.cgcl_send_audio.
 * Stop releases the capture objects and sets a flag so that a late permission grant does not
 * restart capture, and Cleanup stops and then deregisters the channel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using AudioToolbox;
using AVFoundation;
using CoreFoundation;
using CoreMedia;
using Foundation;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession.Plugins;
using WorkSpacesClient.Common.Protocol;

namespace WorkSpacesClient.macOS.InSession.Plugins.Audio
{
    public class AudioInProtocolPlugin : NSObject, IPluginDetails, IAVCaptureAudioDataOutputSampleBufferDelegate
    {
        public bool AutoStart => true;

        public PluginType PluginType => PluginType.AudioIn;
        public string Name => "audio_in";
        public int ChannelId => (int)PluginType.AudioIn;

        private AVCaptureSession session;
        private AVCaptureDeviceInput micInput;
        private AVCaptureAudioDataOutput output;
        private DispatchQueue queue;
        /// <summary>
        /// Size in bytes of tempBuffer; it only ever grows, so a smaller packet reuses the existing
        /// allocation.
        /// </summary>
        private nuint prevLength = 0;
        private NSObject _wasConnectedSubscription;
        private NSObject _wasDisconnectedSubscription;

        /// <summary>
        /// Unmanaged scratch memory kept across callbacks, used when a sample buffer's bytes are
        /// not contiguous and must be copied out.
        /// </summary>
        private IntPtr tempBuffer = IntPtr.Zero;
        /// <summary>
        /// Set after the first failed read so that only that failure is logged.
        /// </summary>
        private bool _hasAudioError;
        /// <summary>
        /// Read by RequestAccessCompleted so that a permission answer arriving after Stop does not
        /// start capture.
        /// </summary>
        private bool _stopRequested = false;

        public void Cleanup()
        {
            Log.Info($"Stop plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");

            // Capture is torn down before the channel is deregistered, so no further audio is sent
            // to a deregistered channel.
            Stop();

            Log.Info($"Deregister plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");
            HighlanderWrapper.plugin_deregister(ChannelId);
            Log.Info($"Completed Cleanup of plugin with type: {PluginType.ToString()} and channel_id: {ChannelId}");
        }

        private void RequestAccessCompleted(bool accessProvided)
        {
            if (accessProvided)
            {
                if (_stopRequested)
                {
                    // This can occur if the user responds after the session has been closed
                    Log.Info("User provided microphone access after session has stopped");
                    return;
                }

                Log.Info("User provided microphone access, starting microphone");
                // Start reads the authorization status again, which is now granted, and goes on to
                // build the session.
                Start();
            }
            else
            {
                Log.Info("User denied microphone access");
            }
        }

        [Obsolete("Method1 is deprecated, please use Method2 instead.")]
        public void Start()
        {
            // Cleared first so that a permission grant arriving after this call is allowed to
            // start capture.
            _stopRequested = false;

            var currentStatus = AVCaptureDevice.GetAuthorizationStatus(AVAuthorizationMediaType.Audio);
            if (currentStatus == AVAuthorizationStatus.Denied ||
                currentStatus == AVAuthorizationStatus.Restricted)
            {
                Log.Error($"User has blocked Microphone from use, access request responded with {currentStatus}");
                return;
            }

            if (currentStatus == AVAuthorizationStatus.NotDetermined)
            {
                Log.Warning("App is requesting microphone input from the user for macOS security reasons");
                // The prompt completes asynchronously, so this call returns with no session, and
                // RequestAccessCompleted calls Start again once the user grants access.
                AVCaptureDevice.RequestAccessForMediaType(AVAuthorizationMediaType.Audio, RequestAccessCompleted);
                return;
            }

            // The session must exist before SwitchAudio, because SwitchAudio adds and removes
            // inputs on it.
            session = new AVCaptureSession();

            // Add microphone attachment/removal notification handlers
            _wasConnectedSubscription = AVCaptureDevice.Notifications.ObserveWasConnected(DeviceAdded);
            _wasDisconnectedSubscription = AVCaptureDevice.Notifications.ObserveWasDisconnected(DeviceRemoved);
            SwitchAudio();
            
            // This format works out to 44100 frames × 2 channels × 4 bytes = 352,800 bytes of
            // audio per second.
            var audioSettings = new AudioSettings
            {
                Format = AudioFormatType.LinearPCM,
                LinearPcmBigEndian = false,
                SampleRate = 44100,
                NumberChannels = 2,
                LinearPcmFloat = true,
                LinearPcmBitDepth = 32,
                LinearPcmNonInterleaved = false
            };
            output = new AVCaptureAudioDataOutput
            {
                AudioSettings = audioSettings
            };

            queue = new DispatchQueue("WspAudioInQueue");
            output.AudioSettings = audioSettings;
            // Sample buffers are delivered on this queue rather than the main thread, so
            // DidOutputSampleBuffer runs there.
            output.SetSampleBufferDelegate(this, queue);
            session.AddOutput(output);

            session.StartRunning();
        }

        public void Stop()
        {
            // Set before teardown so that a pending permission callback sees it.
            _stopRequested = true;

            _wasConnectedSubscription?.Dispose();
            _wasDisconnectedSubscription?.Dispose();

            // The session stops running before its output, input and queue are disposed.
            session?.StopRunning();
            output?.Dispose();
            micInput?.Dispose();
            session?.Dispose();
            queue?.Dispose();

            // Clearing the fields lets a later Start build everything fresh and makes a repeated
            // Stop skip these objects.
            session = null;
            output = null;
            micInput = null;
            queue = null;

            _wasConnectedSubscription = null;
            _wasDisconnectedSubscription = null;
        }

        public bool UseDevice(string device)
        {
            throw new NotImplementedException();
        }

        private void DeviceRemoved(object sender, NSNotificationEventArgs e)
        {
            // The default device is read here only for logging, and SwitchAudio looks it up again
            // itself.
            AVCaptureDevice device = AVCaptureDevice.GetDefaultDevice(AVMediaTypes.Audio);
            Log.Debug("Device Remove Default:" + device?.LocalizedName + ", " + device?.UniqueID);

            SwitchAudio();
        }

        private void DeviceAdded(object sender, NSNotificationEventArgs e)
        {
            AVCaptureDevice device = AVCaptureDevice.GetDefaultDevice(AVMediaTypes.Audio);
            Log.Debug("Device Added. Default:" + device.LocalizedName + ", " + device.UniqueID);

            SwitchAudio();
        }

        private void SwitchAudio()
        {
            AVCaptureDevice device = AVCaptureDevice.GetDefaultDevice(AVMediaTypes.Audio);
            // With no default device and nothing attached, there is nothing to change.
            if (device == null && micInput == null) return;

            // The default device is already the attached input, so the session is left as it is.
            if (device != null && micInput != null &&
                device.UniqueID == micInput.Device.UniqueID)
            {
                return;
            }

            // The old input is removed and released before any new one is added.
            if (micInput != null)
            {
                session.RemoveInput(micInput);
                Log.Debug("Removed Audio Input Device: " + micInput.Device.LocalizedName);
                micInput.Dispose();
                micInput = null;
            }

            // With no default device, the session is left with no input until a device is
            // connected.
            if (device != null)
            {
                var newInput = AVCaptureDeviceInput.FromDevice(device);
                // If the input cannot be created or the session rejects it, micInput stays null,
                // so the next connect or disconnect notification tries again.
                if (newInput != null && session.CanAddInput(newInput))
                {
                    Log.Debug("Changed Mic To:" + device.LocalizedName + ", " + device.UniqueID);
                    session.AddInput(newInput);
                    micInput = newInput;
                }
                else
                {
                    Log.Debug(
                        "Unable to add microphone input from device. Check security for microphone input being denied. " +
                        device.LocalizedName + " : " + device.UniqueID);
                }
            }
        }

        [Export("captureOutput:didOutputSampleBuffer:fromConnection:")]
        public void DidOutputSampleBuffer(AVCaptureOutput captureOutput, CMSampleBuffer sampleBuffer,
            AVCaptureConnection connection)
        {
            if (sampleBuffer == null) return;
            using var sample = sampleBuffer;

            using var blockBuffer = sampleBuffer.GetDataBuffer();
            nuint length = blockBuffer.DataLength;
            // Empty buffers carry no audio and are dropped.
            if (length == 0) return;

            // For example, a first packet of 4096 bytes allocates 4096 bytes, a later 2048-byte
            // packet reuses that memory, and an 8192-byte packet frees it and allocates 8192
            // bytes.
            if (length > prevLength)
            {
                if (tempBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(tempBuffer);
                }

                tempBuffer = Marshal.AllocHGlobal((int)length);
                prevLength = length;
            }

            IntPtr ptr = IntPtr.Zero;
            // ptr points straight into the block buffer when its bytes are contiguous; otherwise
            // the bytes are copied into tempBuffer and ptr points there. Either way, ptr is what
            // gets sent.
            CMBlockBufferError err = blockBuffer.AccessDataBytes(0, length, tempBuffer, ref ptr);
            
            if (err == CMBlockBufferError.None)
            {
                HighlanderWrapper.cgcl_send_audio(ptr, (uint)length);
            }
            else
            {
                if (!_hasAudioError)
                {
                    _hasAudioError = true; 
                    Log.Debug($"Added Audio Packet Failed due to reason (logs first failure only): {err}");
                }
            }
        }

        public Task<IEnumerable<PluginDevice>> GetDevices()
        {
            throw new NotImplementedException();
        }
    }
}
