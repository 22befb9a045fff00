using System.Collections.Generic;
using System.Linq;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.macOS.InSession.Audio;
using WorkSpacesClient.macOS.InSession.Keyboard;
using Xunit;

namespace Mac.Tests
{
    public class InSessionTests
    {
        [Fact]
        public void AudioBufferDropsTheOldestBytesWhenFullAndPadsShortReadsWithSilence()
        {
            var buffer = new CircularBuffer(4);
            buffer.AddBytes(new byte[] { 1, 2, 3, 4, 5, 6 }, 6);

            Assert.Equal(new byte[] { 3, 4, 5, 6 }, buffer.Read(4));
            buffer.AddBytes(new byte[] { 7 }, 1);
            Assert.Equal(new byte[] { 7, 0, 0 }, buffer.Read(3));
        }

        [Fact]
        public void KeysGoToTheSessionAsPcScanCodesAndHeldKeysAreReleased()
        {
            var adapter = new RecordingKeyboardAdapter();
            var handler = new MacOSScanCodeKeyboardHandler(adapter);

            handler.SendKeyDown(0x00);  // A
            handler.SendKeyDown(0x7B);  // left arrow: an extended key
            handler.SendKeyDown(0x0A);  // ISO section key
            handler.SendKeyDown(0x3F);  // Fn: no PC key, nothing is sent
            handler.ReleasePressedKeys();

            Assert.Equal(new[] { "down 1E", "down 4B ext", "down 56", "up 1E", "up 4B ext", "up 56" }, adapter.Sent);
        }

        private class RecordingKeyboardAdapter : WorkSpacesClient.Common.Protocol.ProtocolAdapter.IKeyboardEventProtocolAdapter
        {
            public List<string> Sent { get; } = new();
            public void ScanCodeDown(uint scancode, bool isExtended) => Sent.Add($"down {scancode:X2}{(isExtended ? " ext" : "")}");
            public void ScanCodeUp(uint scancode, bool isExtended) => Sent.Add($"up {scancode:X2}{(isExtended ? " ext" : "")}");
            public void VirtualKeyCodeDown(int keycode) { }
            public void VirtualKeyCodeUp(int keycode) { }
            public void UnicodeDown(char unicodeCharacter) { }
            public void UnicodeUp(char unicodeCharacter) { }
            public bool SetKeyboardLanguage(string language) => true;
        }
    }
}
