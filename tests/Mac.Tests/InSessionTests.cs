using System;
using System.Runtime.InteropServices;
using WorkSpacesClient.macOS.InSession;
using Xunit;

namespace Mac.Tests
{
    public class InSessionTests
    {
        [Fact]
        public void SessionSoundStartsPlayingOnceTwoBuffersAreQueued()
        {
            // The WSP library hands the session's sound to the engine in frames; a queue buffer holds
            // four of these.
            const int frameSize = 8192;
            var frame = Marshal.AllocHGlobal(frameSize);
            try
            {
                var engine = new OutputAudioEngine();
                for (var i = 0; i < 8; i++)
                {
                    engine.AddFrames(frame, frameSize);
                }
                Assert.False(engine.IsPlaying);

                engine.AddFrames(frame, frameSize);
                Assert.True(engine.IsPlaying);
                engine.Dispose();
            }
            finally
            {
                Marshal.FreeHGlobal(frame);
            }
        }
    }
}
