/*
 * Tests the macOS session's audio output and clipboard conversions directly, without launching the
 * app. The audio tests feed OutputAudioEngine 4096-byte frames from one unmanaged block. The
 * second also frees a queue buffer by hand through reflection. The clipboard tests pass bytes to
 * the HTML and DIB mappers and read offsets back out of what they return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using AudioToolbox;
using WorkSpacesClient.Common.InSession.Audio;
using WorkSpacesClient.macOS.InSession;
using WorkSpacesClient.macOS.InSession.Plugins.Clipboard;
using Xunit;

namespace Mac.Tests
{
    /// <summary>What the session plays and what the clipboard carries between the Mac and the workspace.</summary>
    public class SessionDataTests
    {
        [Fact]
        public void AudioPlaysWithAShortBufferSetting()
        {
            // The setting is static, so the finally block sets it back to null; otherwise later
            // tests would start with a 100 ms buffer.
            WspAudioParameters.AudioBufferSizeMilliSeconds = "100";
            var frame = Marshal.AllocHGlobal(4096);
            try
            {
                var engine = new OutputAudioEngine();
                // Twenty frames of 4096 bytes, 81920 in all; the frame is never written, since
                // only whether playback starts is checked.
                for (var i = 0; i < 20; i++)
                {
                    engine.AddFrames(frame, 4096);
                }
                Assert.True(engine.IsPlaying);
                engine.Dispose();
            }
            finally
            {
                WspAudioParameters.AudioBufferSizeMilliSeconds = null;
                Marshal.FreeHGlobal(frame);
            }
        }

        [Fact]
        public void AudioStagedWhileEveryBufferIsQueuedMovesIntoTheNextFreedBuffer()
        {
            var frame = Marshal.AllocHGlobal(4096);
            try
            {
                var engine = new OutputAudioEngine();
                var queue = (OutputAudioQueue)typeof(OutputAudioEngine).GetField("_audioQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
                void Add(byte mark)
                {
                    // Every byte of a frame is its mark, so the first byte of each 4096-byte slot
                    // shows which frame landed there.
                    Marshal.Copy(Enumerable.Repeat(mark, 4096).ToArray(), 0, frame, 4096);
                    engine.AddFrames(frame, 4096);
                }
                // 40 frames fill the 5 buffers of 32768 bytes; frames 41-44 wait while all are queued.
                for (var i = 1; i <= 44; i++) Add((byte)i);
                var freed = queue.Enqueued[0].Buffer;
                // Reads the event's backing delegate from its private field and invokes it, as the
                // queue does when it finishes playing the first enqueued buffer.
                var completed = (EventHandler<BufferCompletedEventArgs>)typeof(OutputAudioQueue).GetField("BufferCompleted", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
                completed(queue, new BufferCompletedEventArgs(freed));
                Add(45);

                var filled = new byte[5 * 4096];
                Marshal.Copy(freed, filled, 0, filled.Length);
                // Frames 41 to 44, staged earlier, fill the freed buffer first and frame 45
                // follows, so slots 0 to 4 begin with 41 to 45.
                Assert.Equal(new byte[] { 41, 42, 43, 44, 45 }, Enumerable.Range(0, 5).Select(i => filled[i * 4096]));
                engine.Dispose();
            }
            finally
            {
                Marshal.FreeHGlobal(frame);
            }
        }

        [Fact]
        public void CopiedHtmlWithAccentsKeepsItsWholeFragment()
        {
            var html = new MapMacHtmltoWindowsHtml().Map(Encoding.UTF8.GetBytes("<b>café</b>"));
            var header = Encoding.ASCII.GetString(html);
            int Offset(string name) => int.Parse(Regex.Match(header, name + @":(\d+)").Groups[1].Value);

            // In UTF-8, é takes two bytes, so the fragment is 12 bytes for 11 characters; the
            // slice decodes to the whole fragment only if the header's offsets count bytes.
            Assert.Equal("<b>café</b>", Encoding.UTF8.GetString(html, Offset("StartFragment"), Offset("EndFragment") - Offset("StartFragment")));
        }

        [Fact]
        public void ABitFieldImageFromTheWorkspaceStartsItsPixelsAfterTheMasks()
        {
            var dib = new byte[40 + 12 + 4];
            BitConverter.GetBytes(40).CopyTo(dib, 0);
            BitConverter.GetBytes(1).CopyTo(dib, 4);
            BitConverter.GetBytes(1).CopyTo(dib, 8);
            BitConverter.GetBytes((short)1).CopyTo(dib, 12);
            BitConverter.GetBytes((short)32).CopyTo(dib, 14);
            BitConverter.GetBytes(3).CopyTo(dib, 16);

            var bmp = new MapWindowsDibToMacTiff().MapViaBackgroundThread(new MemoryStream(dib));

            // Offset 10 of the 14-byte BMP file header says where the pixels begin: 14, plus the
            // 40-byte info header, plus three 4-byte masks that compression 3 (bit fields) puts
            // first, gives 66.
            Assert.Equal(14 + 40 + 12, BitConverter.ToInt32(bmp, 10));
        }
    }
}
