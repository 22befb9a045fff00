using System;

namespace WorkSpacesClient.Common.InSession.Audio
{
    /// <summary>
    /// Sink for decoded audio; the frames passed to AddFrames must match Format, SampleRate,
    /// Channels and BitDepth.
    /// </summary>
    public interface IOutputAudioEngine
    {
        /// <summary>
        /// size is the byte count of the buffer that frame points to.
        /// </summary>
        void AddFrames(IntPtr frame, int size);

        bool IsPlaying { get; }
        double SampleRate { get; }
        int Channels { get; }
        int BitDepth { get; }
        PCMFormat Format { get; }
    }

    /// <summary>
    /// how we push the audio frames to IOutputAudioEngine
    /// </summary>
    public enum PCMFormat
    {
        SignedInteger16,
        SignedInteger32,
        Float
    }
}
