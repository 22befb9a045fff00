using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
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
            // Reset to null in the finally so later tests get the default buffer size.
            WspAudioParameters.AudioBufferSizeMilliSeconds = "100";
            var frame = Marshal.AllocHGlobal(4096);
            try
            {
                var engine = new OutputAudioEngine();
                // The frame's bytes are never set; only the amount fed counts, 20 × 4096 = 81920
                // bytes.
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
        public void CopiedHtmlWithAccentsKeepsItsWholeFragment()
        {
            var html = new MapMacHtmltoWindowsHtml().Map(Encoding.UTF8.GetBytes("<b>café</b>"));
            var header = Encoding.ASCII.GetString(html);
            // The header fields are ASCII digits, so decoding the whole result as ASCII still
            // parses them. The offsets count bytes.
            int Offset(string name) => int.Parse(Regex.Match(header, name + @":(\d+)").Groups[1].Value);

            // "é" is two UTF-8 bytes, so the fragment is 12 bytes for 11 characters; offsets
            // counted in characters would cut off its end.
            Assert.Equal("<b>café</b>", Encoding.UTF8.GetString(html, Offset("StartFragment"), Offset("EndFragment") - Offset("StartFragment")));
        }

        [Fact]
        public void ABitFieldImageFromTheWorkspaceStartsItsPixelsAfterTheMasks()
        {
            // A 40-byte BITMAPINFOHEADER for one 32-bit pixel with compression 3 (BI_BITFIELDS),
            // so three 4-byte masks come before the pixel.
            var dib = new byte[40 + 12 + 4];
            BitConverter.GetBytes(40).CopyTo(dib, 0);
            BitConverter.GetBytes(1).CopyTo(dib, 4);
            BitConverter.GetBytes(1).CopyTo(dib, 8);
            BitConverter.GetBytes((short)1).CopyTo(dib, 12);
            BitConverter.GetBytes((short)32).CopyTo(dib, 14);
            BitConverter.GetBytes(3).CopyTo(dib, 16);

            var bmp = new MapWindowsDibToMacTiff().MapViaBackgroundThread(new MemoryStream(dib));

            // The BMP file header is 14 bytes and holds the pixel offset at byte 10: 14 + 40 + 12
            // = 66.
            Assert.Equal(14 + 40 + 12, BitConverter.ToInt32(bmp, 10));
        }
    }
}
