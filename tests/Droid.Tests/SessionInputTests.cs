/*
 * Tests three parts of Android in-session input: a cursor shape becoming a bitmap on the window
 * manager, a three-finger tap not being reported as a double tap, and typed characters mapping to
 * scan codes for a given locale. The window manager and the gesture listener are DispatchProxy
 * doubles. Every interface call lands in their Invoke, which either keeps the cursor bitmap or
 * records the method name. Each test reads a double back by casting the proxy, through object, to
 * the double's class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Droid;
using WorkSpacesClient.Droid.InSession.Gesture;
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
            /// <summary>
            /// Stays null until a SetCursor call arrives, and a later call overwrites it, so the
            /// test sees the last bitmap handed over.
            /// </summary>
            public Bitmap Cursor;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Matches on the method name alone and takes the first argument as the bitmap.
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
            // Create returns an IDroidWindowManager whose runtime class derives from
            // CursorWindowManager, which is why the assertion can cast it back to read Cursor.
            var windowManager = DispatchProxy.Create<IDroidWindowManager, CursorWindowManager>();
            // 32x32: an XOR and an AND mask of 32 rows, each row exactly 32 bits.
            var shape = new ShapeData { Width = 32, Height = 32, Data = new byte[2 * 32 * 4] };

            // The application object wraps a zero handle with DoNotTransfer, so no Java reference
            // is taken over; it only serves as the context argument.
            CursorManager.CreateColorCursor(new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), shape, windowManager);

            // The null-conditional turns a missing SetCursor call into a failed comparison with
            // null instead of an exception.
            Assert.Equal(32, ((CursorWindowManager)(object)windowManager).Cursor?.Width);
        }

        /// <summary>Gesture listener double that records the callbacks it gets.</summary>
        public class RecordingGestureListener : DispatchProxy
        {
            /// <summary>
            /// Holds every callback name in arrival order, duplicates included.
            /// </summary>
            public readonly List<string> Calls = new List<string>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add(method.Name);
                return null;
            }
        }

        [Fact]
        public void AThreeFingerTapIsNoTwoFingerTap()
        {
            // Prepares the main looper on the test thread before the detector exists; the run on
            // the last step then delivers anything posted to it before the assertion.
            Looper.PrepareMainLooper();
            var listener = DispatchProxy.Create<GestureListener, RecordingGestureListener>();
            var detector = new InSessionGestureDetector(listener);
            // Builds an event with the given number of pointers at y = 100, spaced 50 px apart:
            // three fingers sit at x = 100, 150 and 200, each event with down time 0.
            MotionEvent Touch(long time, MotionEventActions action, int fingers) => MotionEvent.Obtain(0, time, action, fingers,
                new MotionEvent.PointerProperties[fingers], Enumerable.Range(0, fingers).Select(i => new MotionEvent.PointerCoords { X = 100 + 50 * i, Y = 100 }).ToArray(),
                0, 0, 1, 1, 0, 0, InputSourceType.Touchscreen, 0);

            // Three fingers go down and lift one by one, all within 150 ms.
            detector.onTouchEvent(Touch(0, MotionEventActions.Down, 1));
            detector.onTouchEvent(Touch(5, MotionEventActions.PointerDown, 2));
            detector.onTouchEvent(Touch(10, MotionEventActions.PointerDown, 3));
            // The pointer count falls 3, 2, 1 as each finger lifts.
            detector.onTouchEvent(Touch(60, MotionEventActions.PointerUp, 3));
            detector.onTouchEvent(Touch(70, MotionEventActions.PointerUp, 2));
            detector.onTouchEvent(Touch(80, MotionEventActions.Up, 1));
            Looper.MainLooper.RunUntilIdle(400);

            // Only onDoubleTap is checked; other recorded callbacks do not affect the result.
            Assert.DoesNotContain(nameof(GestureListener.onDoubleTap), ((RecordingGestureListener)(object)listener).Calls);
        }

        [Theory]
        [InlineData("fr_CA", ".", 0x34)]
        [InlineData("de_DE", "\u00b4", 13)]
        public void ATypedCharacterSendsTheScanCodeOfItsKey(string locale, string character, int scanCode)
        {
            // With Keycode.Unknown, the expected scan code can come only from the character text
            // and the locale.
            var key = new KeyEvent(KeyEventActions.Down, Keycode.Unknown) { Characters = character };

            Assert.Equal(scanCode, ScanCodesUtil.getAlphaKeysScanCode(new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer), key, locale));
        }
    }
}
