/*
 * Shows a remote session's frames in a GTK window and forwards local input to the session. Frame
 * pixels go into a pinned byte array exposed through GetImagePointer, after ResetImageSource has
 * sized it from the agent dimensions; UpdateDirtyArea then queues redraws, and DrawingAreaOnDrawn
 * paints the Cairo surface over that array, scaled from agent size to local image size. Mouse,
 * key, focus and size events go to the injected handlers. It also covers full screen with a
 * keyboard grab and a hover-activated overlay menu, a session-interrupted overlay, saved window
 * positions and a confirmation before a user close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using Cairo;
using Gdk;
using Gtk;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.CommonGateways.Tracker;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.Gtk.InSession.Keyboard;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Gtk.UseCases.MenuUseCase;
using WorkSpacesClient.Gtk.WindowManager;
using Application = Gtk.Application;
using Window = Gtk.Window;
using MenuBar = Gtk.MenuBar;
using KeyPressEventArgs = Gtk.KeyPressEventArgs;
using KeyReleaseEventArgs = Gtk.KeyReleaseEventArgs;
using Orientation = Gtk.Orientation;
using Timer = System.Timers.Timer;
using Rectangle = System.Drawing.Rectangle;
using WindowPosition = WorkSpacesClient.Common.Entity.WindowPosition;

namespace WorkSpacesClient.Gtk.InSession
{
    public class GtkStreamingWindow : Window, IGtkWindowWithMenu, IStreamingWindow
    {
        public static readonly string WINDOW_ICON_PATH =
            GtkDevice.AssetsDirectory + @"AppIcon-512.png";

        #region UI declarations

        [Builder.Object] private DrawingArea _drawingArea;
        [Builder.Object] private Layout _contentFrame;
        [Builder.Object] private Box _menuBox;
        [Builder.Object] private MenuBar _mainMenu;
        [Builder.Object] private Box _content;

        /// <summary>
        /// _content is moved into this overlay in the constructor, so the menu bar, the interrupted
        /// cover and the OverlayView can be layered above the stream.
        /// </summary>
        private Overlay _overlay = new Overlay() { Visible = true };
        private Box _overlayMenuBox = new Box(Orientation.Horizontal, 0)
        { Valign = Align.Start, Halign = Align.Fill, Hexpand = true };

        private MenuBar _overlayMenu = new MenuBar {
            Valign = Align.Start, Halign = Align.Fill,
            Hexpand = true, Visible = true };

        /// <summary>
        /// One-shot timer: after Start it fires once, MenuShowIntervalMs later, and its Elapsed
        /// handler shows the overlay menu bar.
        /// </summary>
        private readonly Timer _menuTimer = new Timer(MenuShowIntervalMs) { AutoReset = false };
        /// <summary>
        /// Flipped to 1 by Interlocked.Exchange the first time a buffer is allocated; 0 means the
        /// login time has not yet been stopped for this window.
        /// </summary>
        private int _emittedLoginTimeMetric;
        /// <summary>
        /// In full screen, a pointer Y at or above this value (Y &lt;= 1.0, in drawing-area pixels)
        /// counts as touching the top edge.
        /// </summary>
        private const double MenuActivationThreshold = 1.0;
        private const int MenuShowIntervalMs = 500;
        private Box _sessionInterruptedOverlay;
        private OverlayView _overlayView;
        #endregion UI declarations

        private readonly TopologyChangedHandler _topologyChangedHandler; // used for resizing
        private readonly GtkMouseEventHandler _mouseEventHandler; // used for mouse events
        private readonly GtkKeyboardSyncHandler _keyboardSyncHandler; // used for keyboard events
        private readonly IGtkMenuPresenterOutput _menuPresenterOutput;
        private readonly IGtkWindowManager _gtkWindowManager;
        private bool _disposed;
        private Rectangle _localImageDimension = new Rectangle();
        private Rectangle _localCachedWindowDimensions = new Rectangle();

        // Default scaling of 1:1 ratio
        private double _xScaling = 1;
        private double _yScaling = 1;

        /// <summary>
        /// _imageSurface wraps _managedArray, which _pinnedArrayHandle pins so that
        /// _managedArrayPointer stays valid for frame writes; ResetImageSource replaces all four
        /// together.
        /// </summary>
        private ImageSurface _imageSurface;
        private byte[] _managedArray;
        private GCHandle _pinnedArrayHandle;
        private IntPtr _managedArrayPointer;
        private int _sourceBufferSize;

        private LocalScreen _localScreen;

        /// <summary>
        /// Set by CloseWindow so OnDeleteEvent skips the quit confirmation; OnDestroy clears it
        /// again.
        /// </summary>
        private bool ProgrammaticClose;
        private readonly FocusEvent _focusEvent;

        /// <summary>
        /// Image size as the remote agent sees it; each set recomputes the draw scaling.
        /// </summary>
        public Rectangle AgentPerceivedWindowDimensions
        {
            get => _agentPerceivedWindowDimensions;
            set
            {
                _agentPerceivedWindowDimensions = value;

                UpdateScaling();
            }
        }

        /// <summary>
        /// Size the image is shown at locally; each set also recomputes the scaling.
        /// </summary>
        public Rectangle LocalImageDimension
        {
            get => _localImageDimension;
            set
            {
                _localImageDimension = value;

                UpdateScaling();
            }
        }

        public bool IsPrimary { get; set; }
        public ScreenRotation Rotation { get; set; }

        /// <summary>
        /// Both bars are returned so menu updates reach the normal bar and the full-screen overlay
        /// bar alike; each call builds a new array.
        /// </summary>
        public MenuBar[] Menus { get => new MenuBar[] { _mainMenu, _overlayMenu }; }

        private Rectangle _agentPerceivedWindowDimensions = new Rectangle();

        /// <summary>
        /// Runs the private constructor first, so the handler fields below are still null while the
        /// UI is built and signals are wired; the mouse and size handlers check for that null.
        /// </summary>
        public GtkStreamingWindow(TopologyChangedHandler topologyChangedHandler, GtkMouseEventHandler mouseEventHandler,
            GtkKeyboardSyncHandler keyboardSyncHandler, IGtkMenuPresenterOutput menuPresenterOutput,
            FocusEvent focusEvent,
            IGtkWindowManager gtkWindowManager /* Used for constructor injection, not directly referring to local _gtkWindowManager variable */)
            : this(new Builder("GtkStreamingWindow.glade"), gtkWindowManager)
        {
            _topologyChangedHandler = topologyChangedHandler;
            _mouseEventHandler = mouseEventHandler;
            _keyboardSyncHandler = keyboardSyncHandler;
            _menuPresenterOutput = menuPresenterOutput;
            _focusEvent = focusEvent;
            _gtkWindowManager = gtkWindowManager;
            // Pairs with UnregisterWindow in OnDestroy.
            _menuPresenterOutput.RegisterWindow(this);
            // Cannot set window icon from XPM since the icon request seems to disallow high color depth/transparency
            Icon = new Pixbuf(WINDOW_ICON_PATH, 512, 512);
            if (gtkWindowManager == null)
            {
                throw new NullReferenceException("gtkWindowManager cannot be null");
            }
        }

        /// <summary>
        /// Loads the window from the glade file and binds the Builder.Object fields through
        /// Autoconnect before any of them are touched.
        /// </summary>
        private GtkStreamingWindow(Builder builder, IGtkWindowManager gtkWindowManager)
            : base(builder.GetObject("GtkStreamingWindow").Handle)
        {
            builder.Autoconnect(this);

            Title = LocalizedStrings.WINDOW_TITLE;

            // A GTK window holds a single child, so _content is taken out and placed inside
            // _overlay, which becomes that child.
            Remove(_content);
            _overlay.Add(_content);
            _overlayMenuBox.Add(_overlayMenu);
            // Overlay layers stack in the order added: the menu bar box, then the interrupted
            // cover, then OverlayView on top.
            _overlay.AddOverlay(_overlayMenuBox);
            _overlayMenu.StyleContext.AddClass("WsMenubar");

            _sessionInterruptedOverlay = new Box(Orientation.Horizontal, 0)
            { Visible = false };
            _sessionInterruptedOverlay.StyleContext.AddClass("OverlayView");
            _overlay.AddOverlay(_sessionInterruptedOverlay);

            // Assigned here as well because OverlayView needs the window manager before the public
            // constructor body runs.
            _gtkWindowManager = gtkWindowManager;
            _overlayView = new OverlayView(_gtkWindowManager) { Visible = false };
            _overlay.AddOverlay(_overlayView);

            Add(_overlay);

            _drawingArea.Drawn += DrawingAreaOnDrawn;
            _drawingArea.MotionNotifyEvent += OnMotionNotifyEvent;
            _drawingArea.ButtonPressEvent += OnButtonPressEvent;
            _drawingArea.ButtonReleaseEvent += OnButtonReleaseEvent;
            _drawingArea.ScrollEvent += OnScrollEvent;
            // Key events are wired to the drawing area, so it has to be focusable;
            // OnDrawingAreaLoseFocus keeps the focus there.
            _drawingArea.CanFocus = true;
            _drawingArea.Events = (Gdk.EventMask)16777214; // Capture all mouse events
            _contentFrame.SizeAllocated += OnSizeAllocated;

            _drawingArea.KeyPressEvent += OnKeyPress;
            _drawingArea.KeyReleaseEvent += OnKeyRelease;
            _drawingArea.FocusOutEvent += OnDrawingAreaLoseFocus;

            FocusInEvent += OnShown;
            FocusOutEvent += OnHidden;
            DeleteEvent += OnDeleteEvent;
            Destroyed += OnDestroy;
            // On each state change the overlay menu is hidden and the normal menu is shown only
            // outside full screen; in full screen the keyboard is grabbed so key presses go to
            // this window, and leaving full screen releases it. A failed grab or ungrab is only
            // logged.
            WindowStateEvent += (o, args) =>
            {
                _overlayMenuBox.Visible = false;
                var isFullScreen =
                (args.Event.NewWindowState & WindowState.Fullscreen) == WindowState.Fullscreen;
                _menuBox.Visible = !isFullScreen;
                try
                {
                    if (isFullScreen)
                    {
                        var grab_status = Gdk.Keyboard.Grab(args.Event.Window, true, 0);
                        Log.Debug($"Keyboard grab status: {grab_status}");
                    }
                    else
                    {
                        Gdk.Keyboard.Ungrab(0);
                    }
                }
                catch (Exception)
                {
                    Log.Error("Error while grabbing/ungrabbing keyboard.");
                }
            };

            // Elapsed runs on a thread-pool thread, so the visibility change is posted to the GTK
            // main loop with Application.Invoke.
            _menuTimer.Elapsed += (sender, args) =>
            {
                Application.Invoke(
                    (s, a) =>
                    {
                        _overlayMenuBox.Visible = true;
                    });
            };
        }

        /// <summary>
        /// Paints the whole surface scaled by _xScaling and _yScaling; before the first
        /// ResetImageSource there is no surface and nothing is drawn.
        /// </summary>
        private void DrawingAreaOnDrawn(object o, DrawnArgs args)
        {
            if (_imageSurface == null)
            {
                return;
            }

            args.Cr.Scale(_xScaling, _yScaling);
            args.Cr.SetSourceSurface(_imageSurface, 0, 0);
            args.Cr.Paint();
            args.Cr.Dispose();
        }

        /// <summary>
        /// In full screen returns the target monitor's bounds; otherwise the window allocation
        /// origin with the content frame's allocated size.
        /// </summary>
        public DoubleRectangle GetLocation()
        {
            if (_localScreen == null)
                return new DoubleRectangle(Allocation.Left, Allocation.Top,
                                           _contentFrame.AllocatedWidth, _contentFrame.AllocatedHeight);

            return new DoubleRectangle(_localScreen.Bounds.Left, _localScreen.Bounds.Top,
                                       _localScreen.Bounds.Width, _localScreen.Bounds.Height);
        }

        /// <summary>
        /// Current top-left corner and size of the window; the maximized flag is always false here.
        /// </summary>
        public WindowPosition GetPosition()
        {
            GetPosition(out var x, out var y);
            GetSize(out var width, out var height);
            return new WindowPosition(new Rectangle(x, y, width, height), false);
        }

        /// <summary>
        /// Applies a saved position only if the window manager accepts it against the current
        /// monitor geometries; otherwise the call does nothing.
        /// </summary>
        public void SetPosition(WindowPosition windowPosition)
        {
            List<Rectangle> boundsList = new List<Rectangle>();
            var display = Display.Default;
            var screenCount = display.NMonitors;

            for (int i = 0; i < screenCount; i++)
            {
                var monitor = display.GetMonitor(i);
                boundsList.Add(new Rectangle(monitor.Geometry.X, monitor.Geometry.Y,
                                             monitor.Geometry.Width, monitor.Geometry.Height));
            }

            bool IsPositionValid = ((IWindowManager)_gtkWindowManager).IsPositionValid(boundsList, windowPosition.Position, false);
            if (!IsPositionValid)
                return;

            Log.Info($"Setting window position {windowPosition.Position}, is maximized {windowPosition.IsMaximized}");

            // Show realizes the window so base.Window exists before the move; the null-conditional
            // skips the move if it still does not. IsMaximized is only logged.
            Show();
            base.Window?.MoveResize(windowPosition.Position.X, windowPosition.Position.Y, windowPosition.Position.Width,
                windowPosition.Position.Height);
        }

        public Rectangle LocalCachedWindowDimensions
        {
            get
            {
                // An all-zero rectangle means nothing is cached, and the live GetLocation is
                // returned instead.
                var invalidCachedStoredValue = _localCachedWindowDimensions == new Rectangle();

                if (invalidCachedStoredValue)
                {
                    Log.Debug("Using non-cached location due to multiple resize actions");
                    return GetLocation().ToRectangle();
                }

                return _localCachedWindowDimensions;
            }

            set => _localCachedWindowDimensions = value;
        }

        /// <summary>
        /// Ratio of local image size to agent size on each axis, e.g. local 1920x1080 over agent
        /// 960x540 gives 2.0 and 2.0; any zero side resets both to 1, which also keeps the division
        /// from hitting zero.
        /// </summary>
        private void UpdateScaling()
        {
            // Default to 1:1 if any dimensions are missing
            if (LocalImageDimension.Width == 0 || AgentPerceivedWindowDimensions.Width == 0 ||
                LocalImageDimension.Height == 0 || AgentPerceivedWindowDimensions.Height == 0)
            {
                _xScaling = 1;
                _yScaling = 1;
                return;
            }

            _xScaling = (double) LocalImageDimension.Width / AgentPerceivedWindowDimensions.Width;
            _yScaling = (double) LocalImageDimension.Height / AgentPerceivedWindowDimensions.Height;
        }

        public void SetDrawingAreaSize(int width, int height)
        {
            _drawingArea.SetSizeRequest(width, height);
        }

        /// <summary>
        /// The plain interrupted cover and the OverlayView are always shown and hidden together.
        /// </summary>
        public void ShowOverlayScreen()
        {
            _sessionInterruptedOverlay.Visible = true;
            _overlayView.Visible = true;
        }

        public void HideOverlayScreen()
        {
            _sessionInterruptedOverlay.Visible = false;
            _overlayView.Visible = false;
        }

        /// <summary>
        /// Returns the primary monitor's integer scale factor, or 1 when there is no primary
        /// monitor; GetYDpi returns the same value.
        /// </summary>
        public double GetXDpi()
        {
            return Gdk.Display.Default.PrimaryMonitor is null ? 1 : Gdk.Display.Default.PrimaryMonitor.ScaleFactor;
        }

        public double GetYDpi()
        {
            return Gdk.Display.Default.PrimaryMonitor is null ? 1 : Gdk.Display.Default.PrimaryMonitor.ScaleFactor;
        }

        /// <summary>
        /// Saves the position and sets ProgrammaticClose before Close, so the delete event that
        /// Close raises goes through without asking the user.
        /// </summary>
        public void CloseWindow()
        {
            // send event as this is not called directly from window itself
            ((IWindowManager)_gtkWindowManager).SaveWindowPosition();
            ProgrammaticClose = true;
            this.Close();
        }

        /// <summary>
        /// Remembers the target screen so GetLocation reports its bounds, moves onto that monitor
        /// before going full screen, and copies the primary flag and rotation from the screen.
        /// </summary>
        public void EnterFullScreen(LocalScreen screen)
        {
            _localScreen = screen;

            Move(screen.Bounds.X, screen.Bounds.Y);
            Fullscreen();

            IsPrimary = screen.IsPrimary;
            Rotation = screen.Rotation;
        }

        public void ExitFullScreen()
        {
            // Clearing the screen makes GetLocation fall back to the window allocation.
            _localScreen = null;

            Unfullscreen();
        }

        /// <summary>
        /// Allocates a new pinned buffer for the agent dimensions at 4 bytes per pixel, as Cairo's
        /// Rgb24 format uses; e.g. 1920x1080 gives a 7680-byte scanline and 8,294,400 bytes. The
        /// new surface and pointer are in place before the old surface is disposed and the old pin
        /// freed.
        /// </summary>
        public void ResetImageSource()
        {
            var oldImageSurface = _imageSurface;
            var oldPinnedArrayHandle = _pinnedArrayHandle;

            var scanline = AgentPerceivedWindowDimensions.Width * 4;
            _sourceBufferSize = scanline * AgentPerceivedWindowDimensions.Height;

            _managedArray = new byte[_sourceBufferSize];

            _pinnedArrayHandle = GCHandle.Alloc(_managedArray, GCHandleType.Pinned);
            _managedArrayPointer = _pinnedArrayHandle.AddrOfPinnedObject();
            _imageSurface = new ImageSurface(_managedArray, Format.Rgb24,
                AgentPerceivedWindowDimensions.Width, AgentPerceivedWindowDimensions.Height, scanline);

            oldImageSurface?.Dispose();
            if (oldPinnedArrayHandle.IsAllocated)
            {
                oldPinnedArrayHandle.Free();
            }

            // Exchange returns the previous value, so only the first call on this window sees 0
            // and stops the login time tracker, even if calls overlap.
            if (Interlocked.Exchange(ref _emittedLoginTimeMetric, 1) == 0)
            {
                LoginTimeTracker.Stop();
            }
        }

        /// <summary>
        /// Address inside the pinned array; it stays valid until the next ResetImageSource or
        /// Dispose frees that pin.
        /// </summary>
        public IntPtr GetImagePointer()
        {
            return _managedArrayPointer;
        }

        /// <summary>
        /// Queues a redraw of the agent-space rectangle mapped to widget pixels, rounding outward
        /// so partly covered pixels are included; e.g. X=10, width 5 at scaling 1.5 gives left 15,
        /// right ceil(22.5)=23, width 8. A null rectangle redraws everything, and after Dispose
        /// nothing is queued.
        /// </summary>
        public void UpdateDirtyArea(Rectangle? drawingRectangle)
        {
            if (_disposed)
            {
                return;
            }

            if (drawingRectangle != null)
            {
                var left = (int)Math.Floor(drawingRectangle.Value.X * _xScaling);
                var top = (int)Math.Floor(drawingRectangle.Value.Y * _yScaling);
                var right = (int)Math.Ceiling(drawingRectangle.Value.Right * _xScaling);
                var bottom = (int)Math.Ceiling(drawingRectangle.Value.Bottom * _yScaling);
                _drawingArea.QueueDrawArea(left,
                    top,
                    right - left,
                    bottom - top
                    );
            }
            else
            {
                _drawingArea.QueueDraw();
            }
        }

        /// <summary>
        /// Each size change of the content frame reports a topology change; exceptions are logged
        /// and not rethrown.
        /// </summary>
        void OnSizeAllocated(object o, SizeAllocatedArgs args)
        {
            try
            {
                if (_topologyChangedHandler == null)
                {
                    return;
                }

                // Trigger resize when the session is active
                _topologyChangedHandler.TopologyChanged(false);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        bool IsFullScreen => (Window.State & WindowState.Fullscreen) == WindowState.Fullscreen;

        /// <summary>
        /// Outside full screen this does nothing. At the top edge it starts the show timer; any
        /// lower position stops the timer and hides the bar, so the bar appears only if the pointer
        /// has not left the edge for MenuShowIntervalMs.
        /// </summary>
        private void HandleOverlayMenu(EventMotion e)
        {
            if (!IsFullScreen)
                return;

            if (e.Y <= MenuActivationThreshold)
            {
                _menuTimer.Start();
            }
            else
            {
                _menuTimer.Stop();
                _overlayMenuBox.Visible = false;
            }
        }


        /// <summary>
        /// The mouse handlers pass widget coordinates together with the agent and local image sizes
        /// so the mouse handler can map them; each returns early while that handler is null and
        /// logs any exception.
        /// </summary>
        void OnMotionNotifyEvent(object o, MotionNotifyEventArgs args)
        {
            try
            {
                if (_mouseEventHandler == null)
                {
                    return;
                }

                HandleOverlayMenu(args.Event);
                _mouseEventHandler.SendMouseMove(args.Event.X, args.Event.Y, AgentPerceivedWindowDimensions,
                    LocalImageDimension, args.Event.State);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        void OnButtonPressEvent(object o, ButtonPressEventArgs args)
        {
            try
            {
                if (_mouseEventHandler == null)
                {
                    return;
                }

                // True marks a press; the release handler sends the same call with false.
                _mouseEventHandler.SendMouseClick(args.Event.X, args.Event.Y, AgentPerceivedWindowDimensions,
                    LocalImageDimension, args.Event.Button, true, args.Event.State);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        void OnButtonReleaseEvent(object o, ButtonReleaseEventArgs args)
        {
            try
            {
                if (_mouseEventHandler == null)
                {
                    return;
                }

                _mouseEventHandler.SendMouseClick(args.Event.X, args.Event.Y, AgentPerceivedWindowDimensions,
                    LocalImageDimension, args.Event.Button, false, args.Event.State);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        void OnScrollEvent(object o, ScrollEventArgs args)
        {
            try
            {
                if (_mouseEventHandler == null)
                {
                    return;
                }

                // Scroll deltas from GDK are forwarded along with the pointer position and
                // modifier state.
                _mouseEventHandler.SendMouseScroll(args.Event.X, args.Event.Y, AgentPerceivedWindowDimensions,
                    LocalImageDimension, args.Event.DeltaX, args.Event.DeltaY, args.Event.State);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        private void OnKeyRelease(object o, KeyReleaseEventArgs args)
        {
            try
            {
                // Key events go to the keyboard sync handler; exceptions here and in OnKeyPress
                // are logged, not rethrown.
                _keyboardSyncHandler.SendKeyUp(args.Event);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        private void OnKeyPress(object o, KeyPressEventArgs args)
        {
            try
            {
                _keyboardSyncHandler.SendKeyDown(args.Event);
            }
            catch (Exception e)
            {
                Log.Error(e.ToString());
            }
        }

        private void OnDrawingAreaLoseFocus(object sender, EventArgs e)
        {
            // Takes the focus straight back, so key events keep reaching the drawing area's
            // handlers.
            _drawingArea.GrabFocus();
        }

        private void OnHidden(object sender, EventArgs e)
        {
            // Window focus-out and focus-in are republished as lost and got focus through
            // FocusEvent.
            _focusEvent.PublishLostFocus();
        }

        private void OnShown(object sender, EventArgs e)
        {
            _focusEvent.PublishGotFocus();
        }

        /// <summary>
        /// Resets the close flag, unregisters from menu events, tells the window manager, then
        /// releases the image buffer through Dispose.
        /// </summary>
        private void OnDestroy(object sender, EventArgs e)
        {
            ProgrammaticClose = false;
            _menuPresenterOutput.UnregisterWindow(this); /* Unregister the window for menu events */
            ((IWindowManager) _gtkWindowManager)
                .CloseWindow(this); /* tell window manager that we are about to close */
            Dispose();
        }

        /// <summary>
        /// For a user close, RetVal true blocks the delete; the confirm callback given to the
        /// dialog sets it back to false, which in GTK lets the delete go ahead. The position is
        /// saved after the dialog in either case.
        /// </summary>
        void OnDeleteEvent(object o, DeleteEventArgs args)
        {
            if (ProgrammaticClose)
            {
                return;
            }

            // Stop the application from closing so that the(WorkSpacesClient.Common) event loop
            // will properly clean up and close
            args.RetVal = true;
            new ConfirmationDialog(
                LocalizedStrings.QUIT_INSESSION_MESSAGE,
                () =>
                {
                    args.RetVal = false;
                },
                LocalizedStrings.QUIT_INSESSION_TITLE).ShowDialog(this);
            ((IWindowManager)_gtkWindowManager).SaveWindowPosition();
        }

        /// <summary>
        /// Frames have to be written into the buffer from GetImagePointer; handing in an outside
        /// buffer always throws.
        /// </summary>
        public void SetImageBuffer(IntPtr ptr)
        {
            throw new NotSupportedException("GTK must use its own buffer, not have it set by the protocol");
        }

        public void SetMouseCursor(Cursor cursor)
        {
            _drawingArea.Window.Cursor = cursor;
        }

        public void SetTransitionViewVisibility(bool visibility)
        {
            // No implementation for GtkStreamingWindow.
        }

        public void SetTransitionViewText(string text)
        {
            // No transition view in GtkStreamingWindow.
        }

        /// <summary>
        /// Marks the window disposed so UpdateDirtyArea stops queueing draws, then releases the
        /// surface and the pin before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _disposed = true;
            if (_imageSurface != null)
            {
                _imageSurface.Dispose();
                _imageSurface = null;
            }

            if (_pinnedArrayHandle.IsAllocated)
            {
                _pinnedArrayHandle.Free();
            }

            base.Dispose(disposing);
        }
    }
}
