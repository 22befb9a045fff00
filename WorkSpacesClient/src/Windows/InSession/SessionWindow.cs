using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32.SafeHandles;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.Windows.InSession.Keyboard;
using WorkSpacesClient.Windows.InSession.Mouse;
using WorkSpacesClient.Windows.UseCases.MenuUseCase;
using WorkSpacesClient.Windows.WindowManager;
using Rectangle = System.Drawing.Rectangle;

namespace WorkSpacesClient.Windows.InSession
{
    /// <summary>
    /// One window of a streaming session: the workspace's image for one screen, under the session
    /// menu. Mouse and key events go to the session's handlers; in full screen the menu moves to
    /// the overlay.
    /// </summary>
    public class SessionWindow : Window, IStreamingWindow
    {
        private readonly MenuCoordinator _menuCoordinator;
        private readonly WpfWindowManager _windowManager;
        private readonly ContentControl _contentControl = new ContentControl();
        private readonly Image _image = new Image { Stretch = Stretch.Fill };
        private readonly TextBlock _transitionText = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Visibility = Visibility.Collapsed };
        private readonly Border _interruptedOverlay = new Border { Background = new SolidColorBrush(Color.FromArgb(160, 0, 0, 0)), Visibility = Visibility.Collapsed };
        private readonly Menu _sessionMenu = new Menu();
        private WindowsMouseEventHandler _mouseHandler;
        private IWindowsKeyboardEventHandler _keyboardHandler;
        private TopologyChangedHandler _topologyChangedHandler;
        private FocusEvent _focusEvent;
        private WriteableBitmap _bitmap;
        private LocalScreen _localScreen;

        public SessionWindow(MenuCoordinator menuCoordinator, WindowsMouseEventHandler mouseHandler, IWindowsKeyboardEventHandler keyboardHandler,
            TopologyChangedHandler topologyChangedHandler, FocusEvent focusEvent, WpfWindowManager windowManager)
        {
            _menuCoordinator = menuCoordinator;
            _windowManager = windowManager;
            UpdateWindow(mouseHandler, keyboardHandler as IWindowsKeyboardSyncHandler, topologyChangedHandler, focusEvent);
            _keyboardHandler = keyboardHandler;

            NameScope.SetNameScope(this, new NameScope());
            MainDock = new DockPanel();
            RegisterName("SessionMenuPanel", _sessionMenu);
            DockPanel.SetDock(_sessionMenu, Dock.Top);
            MainDock.Children.Add(_sessionMenu);
            var screen = new Grid();
            _contentControl.Content = _image;
            screen.Children.Add(_contentControl);
            screen.Children.Add(_transitionText);
            screen.Children.Add(_interruptedOverlay);
            MainDock.Children.Add(screen);
            Content = MainDock;
            overlayWindow = new SessionOverlay(menuCoordinator);
            _menuCoordinator?.FillMenu(_sessionMenu);
            if (_menuCoordinator != null)
            {
                _menuCoordinator.MenuRendered += OnMenuRendered;
            }

            _image.MouseMove += (sender, e) => _mouseHandler?.SendMouseMove(e, _image, AgentPerceivedWindowDimensions, LocalImageDimension);
            _image.MouseDown += (sender, e) => _mouseHandler?.SendMouseClick(e, _image, AgentPerceivedWindowDimensions, LocalImageDimension);
            _image.MouseUp += (sender, e) => _mouseHandler?.SendMouseClick(e, _image, AgentPerceivedWindowDimensions, LocalImageDimension);
            _image.MouseWheel += (sender, e) => _mouseHandler?.SendMouseScroll(e, _image, AgentPerceivedWindowDimensions, LocalImageDimension);
            PreviewKeyDown += (sender, e) => _keyboardHandler?.OnKeyEvent(e);
            PreviewKeyUp += (sender, e) => _keyboardHandler?.OnKeyEvent(e);
            Activated += (sender, e) =>
            {
                _focusEvent?.PublishGotFocus();
                _windowManager.HandleWindowActivated();
            };
            Deactivated += (sender, e) => _focusEvent?.PublishLostFocus();
            SizeChanged += (sender, e) => _topologyChangedHandler?.TopologyChanged();
            Closed += (sender, e) =>
            {
                if (_menuCoordinator != null)
                {
                    _menuCoordinator.MenuRendered -= OnMenuRendered;
                }
                overlayWindow.Close();
            };
        }

        public DockPanel MainDock { get; }

        public SessionOverlay overlayWindow { get; }

        public Rectangle AgentPerceivedWindowDimensions { get; set; }
        public Rectangle LocalImageDimension { get; set; }
        public Rectangle LocalCachedWindowDimensions { get; set; }
        public bool IsPrimary { get; set; }
        public ScreenRotation Rotation { get; set; }

        private void OnMenuRendered(object sender, EventArgs e)
        {
            _menuCoordinator.FillMenu(_sessionMenu);
        }

        public ContentControl GetContentControl() => _contentControl;

        public IntPtr GetHwnd() => new WindowInteropHelper(this).EnsureHandle();

        public void UpdateWindow(WindowsMouseEventHandler mouseHandler, IWindowsKeyboardSyncHandler keyboardHandler, TopologyChangedHandler topologyChangedHandler, FocusEvent focusEvent)
        {
            _mouseHandler = mouseHandler;
            _keyboardHandler = keyboardHandler as IWindowsKeyboardEventHandler;
            _topologyChangedHandler = topologyChangedHandler;
            _focusEvent = focusEvent;
        }

        public void UpdateCursor(System.Windows.Forms.Cursor cursor)
        {
            _image.Cursor = CursorInteropHelper.Create(new SafeFileHandle(cursor.Handle, false));
        }

        public void Redraw()
        {
            _image.InvalidateVisual();
        }

        public double GetXDpi() => VisualTreeHelper.GetDpi(this).DpiScaleX;

        public double GetYDpi() => VisualTreeHelper.GetDpi(this).DpiScaleY;

        public void CloseWindow()
        {
            Dispatcher.Invoke(Close);
        }

        /// <summary>
        /// Covers the given screen, whose bounds are in pixels, and moves the menu to the overlay.
        /// </summary>
        public void EnterFullScreen(LocalScreen screen)
        {
            _localScreen = screen;
            var dpi = VisualTreeHelper.GetDpi(this);
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowState = WindowState.Normal;
            Left = screen.Bounds.X / dpi.DpiScaleX;
            Top = screen.Bounds.Y / dpi.DpiScaleY;
            Width = screen.Bounds.Width / dpi.DpiScaleX;
            Height = screen.Bounds.Height / dpi.DpiScaleY;
            _sessionMenu.Visibility = Visibility.Collapsed;
            overlayWindow.Owner = this;
            overlayWindow.Left = Left;
            overlayWindow.Top = Top;
            overlayWindow.Width = Width;
            overlayWindow.Show();
        }

        public void ExitFullScreen()
        {
            _localScreen = null;
            WindowStyle = WindowStyle.SingleBorderWindow;
            ResizeMode = ResizeMode.CanResize;
            _sessionMenu.Visibility = Visibility.Visible;
            overlayWindow.Hide();
        }

        public DoubleRectangle GetLocation()
        {
            if (_localScreen == null)
            {
                return new DoubleRectangle((int)Left, (int)Top, _image.ActualWidth, _image.ActualHeight);
            }
            return new DoubleRectangle(_localScreen.Bounds.Left, _localScreen.Bounds.Top, _localScreen.Bounds.Width, _localScreen.Bounds.Height);
        }

        public WindowPosition GetPosition()
        {
            return new WindowPosition(new Rectangle((int)Left, (int)Top, (int)Width, (int)Height), WindowState == WindowState.Maximized);
        }

        public void SetPosition(WindowPosition windowPosition)
        {
            Left = windowPosition.Position.X;
            Top = windowPosition.Position.Y;
            Width = windowPosition.Position.Width;
            Height = windowPosition.Position.Height;
            WindowState = windowPosition.IsMaximized ? WindowState.Maximized : WindowState.Normal;
        }

        public void ShowOverlayScreen() => Dispatcher.Invoke(() => _interruptedOverlay.Visibility = Visibility.Visible);

        public void HideOverlayScreen() => Dispatcher.Invoke(() => _interruptedOverlay.Visibility = Visibility.Collapsed);

        public void SetTransitionViewVisibility(bool visibility) => Dispatcher.Invoke(() => _transitionText.Visibility = visibility ? Visibility.Visible : Visibility.Collapsed);

        public void SetTransitionViewText(string text) => Dispatcher.Invoke(() => _transitionText.Text = text);

        public void ResetImageSource()
        {
            Dispatcher.Invoke(() =>
            {
                _bitmap = null;
                _image.Source = null;
            });
        }

        /// <summary>
        /// The window draws from its own bitmap (32-bit BGR, the fourth byte unused), whose buffer the
        /// protocol writes into.
        /// </summary>
        public void SetImageBuffer(IntPtr ptr)
        {
            throw new NotSupportedException("WPF uses its own buffer, not one set by the protocol");
        }

        public IntPtr GetImagePointer() => Dispatcher.Invoke(() => _bitmap?.BackBuffer ?? IntPtr.Zero);

        public void SetDrawingAreaSize(int width, int height)
        {
            Dispatcher.Invoke(() =>
            {
                _bitmap = new WriteableBitmap(width, height, 96, 96, PixelFormats.Bgr32, null);
                _image.Source = _bitmap;
                LocalImageDimension = new Rectangle(0, 0, width, height);
            });
        }

        public void UpdateDirtyArea(Rectangle? drawingRectangle)
        {
            Dispatcher.Invoke(() =>
            {
                if (_bitmap == null)
                {
                    return;
                }
                var area = drawingRectangle ?? new Rectangle(0, 0, _bitmap.PixelWidth, _bitmap.PixelHeight);
                area.Intersect(new Rectangle(0, 0, _bitmap.PixelWidth, _bitmap.PixelHeight));
                _bitmap.Lock();
                _bitmap.AddDirtyRect(new Int32Rect(area.X, area.Y, area.Width, area.Height));
                _bitmap.Unlock();
            });
        }
    }

    /// <summary>
    /// The strip shown over a full-screen session window: it holds the session menu while the
    /// window itself has none.
    /// </summary>
    public class SessionOverlay : Window
    {
        private readonly Menu _fullScreenMenu = new Menu();

        public SessionOverlay(MenuCoordinator menuCoordinator)
        {
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            Background = Brushes.Transparent;
            Topmost = true;
            ShowInTaskbar = false;
            SizeToContent = SizeToContent.Height;
            NameScope.SetNameScope(this, new NameScope());
            MainGrid = new Grid();
            RegisterName("FullScreenMenu", _fullScreenMenu);
            MainGrid.Children.Add(_fullScreenMenu);
            Content = MainGrid;
            menuCoordinator?.FillMenu(_fullScreenMenu);
            if (menuCoordinator != null)
            {
                EventHandler refill = (sender, e) => menuCoordinator.FillMenu(_fullScreenMenu);
                menuCoordinator.MenuRendered += refill;
                Closed += (sender, e) => menuCoordinator.MenuRendered -= refill;
            }
        }

        public Grid MainGrid { get; }

        public void ToggleScreenMenu(bool show)
        {
            _fullScreenMenu.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
