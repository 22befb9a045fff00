// Stand-in for the macOS host (Xamarin.Mac AVFoundation, CoreMedia, CoreVideo, AudioToolbox,
// CoreFoundation, PdfKit, WebKit): the host's media devices are not rebuilt. The stand-in host has
// no camera, microphone or speaker: capture finds no device and queued audio is kept, not played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using AppKit;
using AudioToolbox;
using CoreFoundation;
using CoreMedia;
using CoreVideo;
using Foundation;

namespace CoreFoundation
{
    public class DispatchQueue : NSObject
    {
        public DispatchQueue(string label) { Label = label; }
        public string Label { get; }
    }
}

namespace AudioToolbox
{
    public enum AudioFormatType : uint { LinearPCM = 0x6c70636d }

    [Flags]
    public enum AudioFormatFlags : uint { LinearPCMIsFloat = 1, LinearPCMIsBigEndian = 2, LinearPCMIsSignedInteger = 4, LinearPCMIsPacked = 8 }

    public enum AudioQueueStatus { Ok = 0 }

    public struct AudioStreamBasicDescription
    {
        public double SampleRate;
        public AudioFormatType Format;
        public AudioFormatFlags FormatFlags;
        public int BytesPerPacket;
        public int FramesPerPacket;
        public int BytesPerFrame;
        public int ChannelsPerFrame;
        public int BitsPerChannel;
    }

    public struct AudioStreamPacketDescription { }

    public class BufferCompletedEventArgs : EventArgs
    {
        public BufferCompletedEventArgs(IntPtr buffer) { IntPtrBuffer = buffer; }
        public IntPtr IntPtrBuffer { get; }
    }

    /// <summary>Buffers are real native memory; with no speaker, enqueued buffers stay queued.</summary>
    public class OutputAudioQueue : IDisposable
    {
        private readonly Dictionary<IntPtr, int> _capacities = new();
        public OutputAudioQueue(AudioStreamBasicDescription description) { Description = description; }
        public AudioStreamBasicDescription Description { get; }
        public bool IsRunning { get; private set; }
        public List<(IntPtr Buffer, int Bytes)> Enqueued { get; } = new();
        /// <summary>
        /// Nothing in this stub ever raises BufferCompleted, since no buffer is played; on macOS
        /// the queue raises it as each enqueued buffer finishes playing.
        /// </summary>
        public event EventHandler<BufferCompletedEventArgs> BufferCompleted;

        /// <summary>
        /// The pointer handed out here is the raw data block itself, and FillAudioData writes
        /// straight at it; on macOS the pointer names an AudioQueueBuffer record whose audio data
        /// is held elsewhere.
        /// </summary>
        public AudioQueueStatus AllocateBuffer(int bufferSize, out IntPtr audioQueueBuffer)
        {
            audioQueueBuffer = Marshal.AllocHGlobal(bufferSize);
            _capacities[audioQueueBuffer] = bufferSize;
            return AudioQueueStatus.Ok;
        }

        public AudioQueueStatus EnqueueBuffer(IntPtr audioQueueBuffer, int bytes, AudioStreamPacketDescription[] description)
        {
            Enqueued.Add((audioQueueBuffer, bytes));
            return AudioQueueStatus.Ok;
        }

        public static void FillAudioData(IntPtr audioQueueBuffer, int offset, IntPtr source, int sourceOffset, nint size)
        {
            var bytes = new byte[size];
            Marshal.Copy(source + sourceOffset, bytes, 0, (int)size);
            Marshal.Copy(bytes, 0, audioQueueBuffer + offset, (int)size);
        }

        public AudioQueueStatus Start()
        {
            IsRunning = true;
            return AudioQueueStatus.Ok;
        }

        /// <summary>
        /// The immediate flag is ignored and only IsRunning changes; on macOS false lets the queued
        /// buffers play out before stopping.
        /// </summary>
        public AudioQueueStatus Stop(bool immediate)
        {
            IsRunning = false;
            return AudioQueueStatus.Ok;
        }

        public void FreeBuffer(IntPtr audioQueueBuffer)
        {
            if (_capacities.Remove(audioQueueBuffer)) Marshal.FreeHGlobal(audioQueueBuffer);
        }

        public void Dispose() => Stop(true);
    }
}

namespace CoreMedia
{
    public enum CMBlockBufferError { None = 0 }

    public struct CMVideoDimensions
    {
        public int Width;
        public int Height;
    }

    public class CMBlockBuffer : NSObject
    {
        public nuint DataLength { get; set; }
        /// <summary>
        /// Offset and length are ignored and no bytes are copied: the caller gets back its own
        /// temporary block, unlike CoreMedia, which returns a pointer to the buffer's data or fills
        /// the block.
        /// </summary>
        public CMBlockBufferError AccessDataBytes(nuint offset, nuint length, IntPtr temporaryBlock, ref IntPtr returnedPointer)
        {
            returnedPointer = temporaryBlock;
            return CMBlockBufferError.None;
        }
    }

    public class CMFormatDescription : NSObject
    {
        public uint MediaType { get; set; }
        public uint MediaSubType { get; set; }
        public uint VideoCodecType { get; set; }
    }

    public class CMVideoFormatDescription : CMFormatDescription
    {
        public CMVideoDimensions Dimensions { get; set; }
    }

    public class CMSampleBuffer : NSObject
    {
        public CMBlockBuffer DataBuffer { get; set; }
        public CVImageBuffer ImageBuffer { get; set; }
        public CMBlockBuffer GetDataBuffer() => DataBuffer;
        public CVImageBuffer GetImageBuffer() => ImageBuffer;
    }
}

namespace CoreVideo
{
    public enum CVReturn { Success = 0, Error = -6660 }
    public enum CVPixelBufferLock : ulong { None = 0, ReadOnly = 1 }
    public enum CVPixelFormatType : uint { CV32BGRA = 0x42475241 }

    public class CVImageBuffer : NSObject { }

    public class CVPixelBuffer : CVImageBuffer
    {
        public nint Width { get; set; }
        public nint Height { get; set; }
        public IntPtr BaseAddress { get; set; }
        /// <summary>
        /// Locking and unlocking do nothing and always report Success, and GetBaseAddress ignores
        /// the plane index and returns whatever BaseAddress was set to.
        /// </summary>
        public CVReturn Lock(CVPixelBufferLock lockFlags) => CVReturn.Success;
        public CVReturn Unlock(CVPixelBufferLock unlockFlags) => CVReturn.Success;
        public IntPtr GetBaseAddress(nint planeIndex) => BaseAddress;
    }
}

namespace AVFoundation
{
    using CoreMedia;

    public enum AVAuthorizationMediaType { Video = 0, Audio = 1 }
    public enum AVAuthorizationStatus { NotDetermined = 0, Restricted = 1, Denied = 2, Authorized = 3 }
    public enum AVMediaTypes { Video = 0, Audio = 1 }

    public interface IAVCaptureAudioDataOutputSampleBufferDelegate { }
    public interface IAVCaptureVideoDataOutputSampleBufferDelegate { }

    public class AVFrameRateRange : NSObject
    {
        public double MaxFrameRate { get; set; }
        public double MinFrameRate { get; set; }
    }

    public class AVCaptureDeviceFormat : NSObject
    {
        public CMFormatDescription FormatDescription { get; set; }
        public AVFrameRateRange[] VideoSupportedFrameRateRanges { get; set; } = Array.Empty<AVFrameRateRange>();
    }

    public class AVCaptureDevice : NSObject
    {
        /// <summary>The stand-in host has no capture device.</summary>
        public static AVCaptureDevice[] Devices => Array.Empty<AVCaptureDevice>();
        public string LocalizedName { get; set; }
        public string UniqueID { get; set; }
        public AVCaptureDeviceFormat[] Formats { get; set; } = Array.Empty<AVCaptureDeviceFormat>();
        public bool HasMediaType(AVMediaTypes mediaType) => false;
        public static AVCaptureDevice GetDefaultDevice(AVMediaTypes mediaType) => null;
        /// <summary>
        /// Access counts as granted without asking, and the completion runs at once on the calling
        /// thread; on macOS the user may be prompted and the completion comes later on another
        /// queue.
        /// </summary>
        public static AVAuthorizationStatus GetAuthorizationStatus(AVAuthorizationMediaType mediaType) => AVAuthorizationStatus.Authorized;
        public static void RequestAccessForMediaType(AVAuthorizationMediaType mediaType, Action<bool> completion) => completion(true);

        public static class Notifications
        {
            /// <summary>
            /// The handler is never called; the returned object only stands in for the observer
            /// token.
            /// </summary>
            public static NSObject ObserveWasConnected(EventHandler<NSNotificationEventArgs> handler) => new NSObject();
            public static NSObject ObserveWasDisconnected(EventHandler<NSNotificationEventArgs> handler) => new NSObject();
        }
    }

    public class AVCaptureInput : NSObject { }

    public class AVCaptureDeviceInput : AVCaptureInput
    {
        private AVCaptureDeviceInput(AVCaptureDevice device) { Device = device; }
        public AVCaptureDevice Device { get; }
        public static AVCaptureDeviceInput FromDevice(AVCaptureDevice device) => device == null ? null : new AVCaptureDeviceInput(device);
    }

    public class AVCaptureOutput : NSObject { }

    public class AVCaptureConnection : NSObject { }

    public class AudioSettings
    {
        public AudioFormatType? Format { get; set; }
        public bool? LinearPcmBigEndian { get; set; }
        public double? SampleRate { get; set; }
        public int? NumberChannels { get; set; }
        public bool? LinearPcmFloat { get; set; }
        public int? LinearPcmBitDepth { get; set; }
        public bool? LinearPcmNonInterleaved { get; set; }
    }

    public class AVVideoSettingsUncompressed
    {
        public CVPixelFormatType? PixelFormatType { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
    }

    public class AVCaptureAudioDataOutput : AVCaptureOutput
    {
        public AudioSettings AudioSettings { get; set; }
        /// <summary>
        /// The delegate is not kept, so no sample buffer ever reaches it.
        /// </summary>
        public void SetSampleBufferDelegate(IAVCaptureAudioDataOutputSampleBufferDelegate sampleBufferDelegate, DispatchQueue sampleBufferCallbackQueue) { }
    }

    public class AVCaptureVideoDataOutput : AVCaptureOutput
    {
        public AVVideoSettingsUncompressed UncompressedVideoSetting { get; set; }
        public bool AlwaysDiscardsLateVideoFrames { get; set; }
        public void SetSampleBufferDelegate(IAVCaptureVideoDataOutputSampleBufferDelegate sampleBufferDelegate, DispatchQueue sampleBufferCallbackQueue) { }
    }

    public class AVCaptureSession : NSObject
    {
        private readonly List<AVCaptureInput> _inputs = new();
        private readonly List<AVCaptureOutput> _outputs = new();
        public bool Running { get; private set; }
        public bool CanAddInput(AVCaptureInput input) => !_inputs.Contains(input);
        public void AddInput(AVCaptureInput input) => _inputs.Add(input);
        public void RemoveInput(AVCaptureInput input) => _inputs.Remove(input);
        public void AddOutput(AVCaptureOutput output) => _outputs.Add(output);
        /// <summary>
        /// Only the flag changes; no device runs and no output receives frames.
        /// </summary>
        public void StartRunning() => Running = true;
        public void StopRunning() => Running = false;
    }
}

namespace PdfKit
{
    public enum PdfPrintScalingMode { None = 0, ToFit = 1, DownToFit = 2 }

    public class PdfDocument : NSObject
    {
        public PdfDocument(NSData data) { Data = data; }
        public NSData Data { get; }
        /// <summary>
        /// All arguments and the document's data are ignored; the returned print operation is
        /// empty.
        /// </summary>
        public NSPrintOperation GetPrintOperation(NSPrintInfo printInfo, PdfPrintScalingMode scaleMode, bool autoRotate) => new NSPrintOperation();
    }
}

namespace WebKit
{
    public interface IWKNavigationDelegate { }

    public enum WKNavigationActionPolicy { Cancel = 0, Allow = 1 }

    public class WKNavigationAction : NSObject
    {
        public WKNavigationAction(NSUrlRequest request) { Request = request; }
        public NSUrlRequest Request { get; }
    }

    /// <summary>
    /// The host's web engine is not rebuilt: the view asks its navigation delegate, as WebKit does, then
    /// loads the page (stubs/web's WebPage: fetched and parsed, keeping what is typed into its fields) and
    /// answers scripts from it (a string, a number or null, as WebKit gives them; a script it cannot
    /// answer fails). The page's own scripts do not run: a host plays their part (e.g. posts a form's
    /// fields as its submit handler does and loads the address that comes back).
    /// </summary>
    public class WKWebView : AppKit.NSView
    {
        private const string DecidePolicySelector = "webView:decidePolicyForNavigationAction:decisionHandler:";
        public NSUrl Url { get; private set; }
        /// <summary>The page shown; a host types into its fields (Page.Type) as a user does.</summary>
        public WebStandIn.WebPage Page { get; private set; } = WebStandIn.WebPage.Blank;
        public IWKNavigationDelegate NavigationDelegate { get; set; }

        public void LoadRequest(NSUrlRequest request)
        {
            var allowed = true;
            var decide = ExportedMethod(NavigationDelegate, DecidePolicySelector);
            decide?.Invoke(NavigationDelegate, new object[] { this, new WKNavigationAction(request), new Action<WKNavigationActionPolicy>(policy => allowed = policy == WKNavigationActionPolicy.Allow) });
            if (!allowed) return;
            Url = request.Url;
            Page = WebStandIn.WebPage.Load(request.Url.AbsoluteString);
        }

        public System.Threading.Tasks.Task<NSObject> EvaluateJavaScriptAsync(string javascript)
        {
            try
            {
                return System.Threading.Tasks.Task.FromResult<NSObject>(Page.Evaluate(javascript) switch
                {
                    string text => new NSString(text),
                    bool value => new NSNumber(value),
                    _ => null,
                });
            }
            catch (Exception e) when (e is NotSupportedException || e is InvalidOperationException)
            {
                return System.Threading.Tasks.Task.FromException<NSObject>(e);
            }
        }
    }
}

namespace CrashManager
{
    /// <summary>Stand-in of the crash-reporting library: no crash server can be had, so metadata and
    /// settings are kept in memory and nothing is uploaded.</summary>
    public interface ICrashDetectionHandler
    {
        void EnableCrashDetection();
        void UploadLastCrash();
        void SetDeviceId(string deviceId);
        void SetMarketplaceId(string marketplaceId);
    }

    public class CrashDetectionHandlerMac : ICrashDetectionHandler
    {
        private static CrashDetectionHandlerMac _instance;
        private CrashDetectionHandlerMac(string deviceType) { DeviceType = deviceType; }
        public string DeviceType { get; }
        public bool CrashDetectionEnabled { get; private set; }
        public string DeviceId { get; private set; }
        public string MarketplaceId { get; private set; }
        public static ICrashDetectionHandler Instance(string deviceType) => _instance ??= new CrashDetectionHandlerMac(deviceType);
        public void EnableCrashDetection() => CrashDetectionEnabled = true;
        /// <summary>No crash report is kept by the stand-in, so there is none to upload.</summary>
        public void UploadLastCrash() { }
        public void SetDeviceId(string deviceId) => DeviceId = deviceId;
        public void SetMarketplaceId(string marketplaceId) => MarketplaceId = marketplaceId;
    }

    public static class MDCrashMetadata
    {
        public static Dictionary<string, string> SessionMetadata { get; } = new();
        public static void AddSessionMetadata(string value, string key) => SessionMetadata[key] = value;
    }
}

namespace Metal
{
    /// <summary>The stand-in host has no GPU: there is no Metal device.</summary>
    public class MTLDevice : NSObject
    {
        public static MTLDevice SystemDefault => null;
        public string Name { get; set; }
    }
}
