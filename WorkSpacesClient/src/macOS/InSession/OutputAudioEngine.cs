using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AudioToolbox;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
#nullable disable

namespace WorkSpacesClient.macOS.InSession
{
    /// <summary>
    /// Plays streamed 32-bit float stereo PCM at 44.1 kHz through an AudioToolbox output queue,
    /// staging incoming bytes in a circular buffer and copying them into a small pool of queue
    /// buffers.
    /// </summary>
    public class OutputAudioEngine : IOutputAudioEngine, IDisposable
    {
        private readonly OutputAudioQueue _audioQueue;
        private readonly List<AudioBuffer> _audioBuffers;
        private readonly Audio.CircularBuffer _dataBuffer;

        public bool IsPlaying { get; private set; }
        public double SampleRate => DefaultAudioProperties.SampleRate;
        public int Channels => DefaultAudioProperties.Channels;
        public int BitDepth => DefaultAudioProperties.BitDepth;
        public PCMFormat Format => PCMFormat.Float;

        public OutputAudioEngine()
        {
            var format = new AudioStreamBasicDescription
            {
                SampleRate = SampleRate,
                ChannelsPerFrame = Channels,
                BitsPerChannel = BitDepth,
                Format = AudioFormatType.LinearPCM,
                FormatFlags = AudioFormatFlags.LinearPCMIsFloat | AudioFormatFlags.LinearPCMIsPacked,
                FramesPerPacket = 1,
                BytesPerFrame = (Channels * 4),
                BytesPerPacket = (Channels * 4)
            };

            _audioQueue = new OutputAudioQueue(format);
            _audioQueue.BufferCompleted += AudioBufferCompleted;

            int maxBuffers = AudioBufferProperties.MaxBuffers;
            if (!string.IsNullOrWhiteSpace(WspAudioParameters.AudioBufferSizeMilliSeconds))
            {
                int bufferSizeMilliseconds = 0;
                if (int.TryParse(WspAudioParameters.AudioBufferSizeMilliSeconds, out bufferSizeMilliseconds))
                {
                    // Scales the buffer count against a 300 ms baseline of MaxBuffers (5): 600 ms
                    // gives 10 buffers; the cast truncates, and at least two buffers are kept because
                    // playback starts only once two are queued.
                    maxBuffers = Math.Max(2, (int) ((bufferSizeMilliseconds / 300.0) * AudioBufferProperties.MaxBuffers));
                    Log.Debug($"Audio buffer modified to be {bufferSizeMilliseconds} ms / {maxBuffers} buffers");
                }
            }
            _audioBuffers = new List<AudioBuffer>();
            for (var i = 0; i < maxBuffers; i++)
            {
                IntPtr buffer;
                _audioQueue.AllocateBuffer(AudioBufferProperties.BufferSize, out buffer);
                var audioBuffer = new AudioBuffer
                {
                    Id = i,
                    Buffer = buffer,
                    Enqueued = false,
                    Filling = false
                };
                _audioBuffers.Add(audioBuffer);
            }

            _dataBuffer = new Audio.CircularBuffer(AudioBufferProperties.DataBufferSize);
        }

        /// <summary>
        /// Copies size bytes from native memory into the staging buffer, then moves what is staged, up
        /// to one queue buffer's worth, into a queue buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddFrames(IntPtr frame, int size)
        {
            var managedBuffer = new byte[size];
            Marshal.Copy(frame, managedBuffer, 0, size);   // copies from native to managed

            _dataBuffer.AddBytes(managedBuffer, size);   // buffers it so it is ready to be enqueued to the audio queue

            EnqueueBufferIfFull(Math.Min(_dataBuffer.Count, AudioBufferProperties.BufferSize));

            // Playback starts only once at least two buffers are queued, so there is something in
            // reserve when the first finishes.
            if (!IsPlaying && NumEnqueuedBuffers() > 1)
            {
                Play();
            }
        }

        /// <summary>
        /// Called by the queue when a buffer has played; resets it so it can be filled again.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void AudioBufferCompleted(object sender, BufferCompletedEventArgs args)
        {
            var freedBufferPtr = args.IntPtrBuffer;
            var freedBuffer = _audioBuffers.First(buf => buf.Buffer == freedBufferPtr);
            freedBuffer.Enqueued = false;
            freedBuffer.Filling = false;
            freedBuffer.Offset = 0;

            // One of the queued buffers has completed playing.  If all buffers are
            // now empty, try to queue one in case there are buffers in the data
            // buffer that haven't been queued yet.  Otherwise, the audio queue is
            // in the buffer underflow state and we won't hear anything until we queue
            // a buffer to wake it up.
            if (NumEnqueuedBuffers() == 0)
            {
                EnqueueBufferIfFull(AudioBufferProperties.BufferSize);
            }
        }

        /// <summary>
        /// Appends size bytes from the staging buffer to the buffer currently being filled, first
        /// enqueuing that buffer if the data would not fit. If no buffer is free the data stays in
        /// the staging buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void EnqueueBufferIfFull(int size)
        {
            AudioBuffer buffer = GetNextAvailableBuffer();
            if (buffer == null)
            {
                return;   // all buffers are enqueued and not fully read yet, let's get some now cleared from audio queue and move on
            }

            // Example: with BufferSize 32768 and Offset 30000, only 2768 bytes are free, so a
            // 4096-byte chunk forces the buffer to be enqueued with its 30000 bytes.
            if ((AudioBufferProperties.BufferSize - buffer.Offset) < size)
            {
                // there's not enough free space in this buffer for the new data, so we need to enqueue
                // it and get the next buffer for new data.

                _audioQueue.EnqueueBuffer(buffer.Buffer, buffer.Offset, null);
                buffer.Enqueued = true;

                buffer = GetNextAvailableBuffer();
                if (buffer == null)
                {
                    return;   // all buffers are enqueued and not fully read yet, let's get some now cleared from audio queue and move on
                }
            }

            var pTempBuffer = IntPtr.Zero;

            try
            {
                buffer.Filling = true;
                pTempBuffer = Marshal.AllocHGlobal(size);   // temp buffer in native memory

                var tempBuffer = _dataBuffer.Read(size);    // read buffered data and copy it to the native buffer
                Marshal.Copy(tempBuffer, 0, pTempBuffer, tempBuffer.Length);

                OutputAudioQueue.FillAudioData(buffer.Buffer, buffer.Offset, pTempBuffer, 0, size);
                // Offset counts the bytes already written and becomes the byte count passed to
                // EnqueueBuffer.
                buffer.Offset += size;
            }
            finally
            {
                Marshal.FreeHGlobal(pTempBuffer);
            }
        }

        private void Play()
        {
            if (!_audioQueue.IsRunning)
            {
                _audioQueue.Start();
                IsPlaying = true;
            }
        }

        /// <summary>
        /// Synchronized because it runs both from AddFrames and from the queue's completion
        /// callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private AudioBuffer GetNextAvailableBuffer()
        {
            // Prefers the buffer already partly filled so data is appended to it in order before
            // starting a fresh one.
            AudioBuffer readyBuffer = _audioBuffers.FirstOrDefault(buf => !buf.Enqueued && buf.Filling);

            // if free buffer that is currently being buffered to is not availble, look for the next buffer that is not enqueued and is not currently being buffered.
            if (readyBuffer == null)
            {
                readyBuffer = _audioBuffers.FirstOrDefault(buf => !buf.Enqueued && !buf.Filling);
            }
            return readyBuffer;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private int NumEnqueuedBuffers() =>
                _audioBuffers.Count(buf => buf.Enqueued);

        /// <summary>
        /// Stops the queue immediately before freeing its buffers so none is freed while still in
        /// use.
        /// </summary>
        public void Dispose()
        {
            _audioQueue.Stop(true);
            _audioBuffers.ForEach(audioBuffer =>
            {
                _audioQueue.FreeBuffer(audioBuffer.Buffer);
            });
        }

        private class AudioBuffer
        {
            public int Id;
            public int Offset;
            public IntPtr Buffer;
            public bool Enqueued;
            public bool Filling;
        }

        private static class AudioBufferProperties
        {
            public const int MaxBuffers = 5;
            /// <summary>
            /// 4096 * 8 = 32768 bytes per queue buffer, which is 4096 stereo float frames, about 93
            /// ms at 44.1 kHz.
            /// </summary>
            public const int BufferSize = 4096 * 8;
            public const int DataBufferSize = 131072;
        }
    }
}
