/*
 * Plays raw 32-bit float audio blocks, handed in as native pointers, on the default output device.
 * The constructor builds a float wave format from the default sample rate and channel count. It
 * sizes a buffered provider to a fifth of a second, or to a configured millisecond value if that
 * parses, and binds the provider to a WaveOutEvent player. AddFrames copies each block into
 * managed memory, drops it whole if the buffer lacks room, and starts playback once a block is
 * accepted. If device setup throws, every later call returns at once.
 */
using System;
using System.Runtime.InteropServices;
using NAudio;
using NAudio.Wave;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Windows.InSession.Highlander.Audio
{
    public class OutputAudioEngine : IOutputAudioEngine
    {
        private readonly WaveFormat _waveFormat;
        private readonly bool _engineInitializationFailed;

        public OutputAudioEngine()
        {
            _engineInitializationFailed = false;

            _waveFormat = WaveFormat.CreateIeeeFloatWaveFormat((int)this.SampleRate, this.Channels);
            _waveProvider = new BufferedWaveProvider(_waveFormat);

            // AverageBytesPerSecond / 5 is 200 ms of audio; a format of 384000 bytes per second
            // gives 76800 bytes.
            int bufferSize = _waveFormat.AverageBytesPerSecond / 5;

            if(string.IsNullOrWhiteSpace(WspAudioParameters.AudioBufferSizeMilliSeconds) == false)
            {                
                int desiredSize = 0;
                if(int.TryParse(WspAudioParameters.AudioBufferSizeMilliSeconds, out desiredSize))
                {
                    Log.Debug($"Audio buffer modified to be {desiredSize} ms");
                    // Converts milliseconds to bytes: 100 ms at 384000 bytes per second gives
                    // 38400. A value that fails to parse keeps the 200 ms default.
                    bufferSize = (int)((double)desiredSize * _waveFormat.AverageBytesPerSecond / 1000.0);
                }
            }
            _waveProvider.BufferLength = bufferSize;            
            _outputWaveEvent = new WaveOutEvent();

            try
            {
                _outputWaveEvent.Init(_waveProvider);
            }
            catch(MmException e)
            {
                Log.Error($"Unable to start Sound Engine with Default Audio Device, likely due to the audio service being turned off. {e}");
                // The failure is recorded rather than rethrown, so the engine still constructs and
                // AddFrames and Play turn into no-ops.
                _engineInitializationFailed = true;
            }            
            IsPlaying = false;
        }

        public bool IsPlaying { get; private set; }

        public double SampleRate { get { return DefaultAudioProperties.SampleRate; } }

        public int Channels { get { return DefaultAudioProperties.Channels; } }

        public int BitDepth { get { return DefaultAudioProperties.BitDepth; } }

        public PCMFormat Format { get { return PCMFormat.Float; } }

        public void AddFrames(IntPtr frames, int size)
        {
            if(_engineInitializationFailed)
            {
                return;
            }

            var bytes = new byte[size];
            Marshal.Copy(frames, bytes, 0, size);                   

            // A block that does not fit in the remaining space is discarded entirely rather than
            // partly written, so that audio is lost.
            if ((_waveProvider.BufferLength - _waveProvider.BufferedBytes) < size)
            {                
                return;
            }

            _waveProvider.AddSamples(bytes, 0, size);

            // IsPlaying is set only by Play and never cleared here, so Play runs once, on the
            // first block that reaches the buffer.
            if (!IsPlaying)
            {
                Play();
            }
        }

        private void Play()
        {
            if(_engineInitializationFailed)
            {
                return;
            }

            _outputWaveEvent.Play();
            IsPlaying = true;            
        }               

        private readonly BufferedWaveProvider _waveProvider;
        private readonly WaveOutEvent _outputWaveEvent;        
    }
}
