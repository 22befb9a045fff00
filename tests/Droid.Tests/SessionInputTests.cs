using System;
using System.Reflection;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Droid;
using WorkSpacesClient.Droid.InSession.IDroidWindowManagerInterface;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.Mouse;
using Xunit;

namespace Droid.Tests
{
    public class SessionInputTests
    {
        /// <summary>Window manager double that keeps the cursor bitmap it is given.</summary>
        public class CursorWindowManager : DispatchProxy
        {
            public Bitmap Cursor;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name == nameof(IDroidWindowManager.SetCursor))
                {
                    Cursor = (Bitmap)args[0];
                }
                return null;
            }
        }

        [Fact]
        public void AMonochromeCursorThirtyTwoPixelsWideIsShown()
        {
            var windowManager = DispatchProxy.Create<IDroidWindowManager, CursorWindowManager>();
            // 32x32: an XOR and an AND mask of 32 rows, each row exactly 32 bits.
            var shape = new ShapeData { Width = 32, Height = 32, Data = new byte[2 * 32 * 4] };

            CursorManager.CreateColorCursor(new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), shape, windowManager);

            Assert.Equal(32, ((CursorWindowManager)(object)windowManager).Cursor?.Width);
        }

        [Theory]
        [InlineData("fr_CA", ".", 0x34)]
        [InlineData("de_DE", "\u00b4", 13)]
        public void ATypedCharacterSendsTheScanCodeOfItsKey(string locale, string character, int scanCode)
        {
            var key = new KeyEvent(KeyEventActions.Down, Keycode.Unknown) { Characters = character };

            Assert.Equal(scanCode, ScanCodesUtil.getAlphaKeysScanCode(new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), key, locale));
        }
    }
}
