/*
 * Hosts a remote desktop session on Android: it shows the streamed frame, turns touch, mouse,
 * hardware keys and on-screen shortcut keys into PCoIP input, and switches between direct and
 * trackpad pointer modes. Frames arrive in a direct byte buffer that SetDrawingAreaSize allocates
 * and whose native address GetImagePointer hands out, and Refresh copies that buffer into the
 * view's bitmap. Pointer events from InSessionView and from the two click buttons are scaled to a
 * 0..65535 range and sent with the button bits held in mMouseButtons, so a press, its moves and
 * its release share one state. Key events are handled locally first (volume keys and menu drawer
 * navigation) and only then go to KeyboardHandler. A global layout listener, attached in OnResume
 * and removed in OnPause, sizes a filler view to the soft keyboard and shows or hides the shortcut
 * key row to match.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using System.Drawing;
using WorkSpacesClient.Common;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.Protocol;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Common.WindowManager;
using WorkSpacesClient.Droid.InSession.Keyboard;
using WorkSpacesClient.Droid.InSession.Keyboard.Shortcut;
using WorkSpacesClient.Droid.InSession.Keyboard.Util;
using WorkSpacesClient.Droid.InSession.Mouse;
using WorkSpacesClient.Droid.Menu;
using WorkSpacesClient.Droid.Util;
using WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Droid.InSession.UI
{
    /// <summary>
    /// Acts as the session view's input listener, the streaming window the session draws into, the
    /// touch listener for the left and right click buttons, and the listener for the shortcut key
    /// row.
    /// </summary>
    public class InSessionFragment : Fragment, InSessionView.InSessionViewListener, IStreamingWindow, View.IOnTouchListener, ShortcutKeyboardWrapperView.ShortcutKeyboardListener
    {
        /* mouse bytes */
        static readonly int MOUSE_SCALE_X = 65535;
        /// <summary>
        /// Pointer positions are normalised to 0..MOUSE_SCALE on each axis before they are sent. A
        /// point at x = 540 in a view 1080 wide becomes 540 * 65535 / 1080 = 32767.
        /// </summary>
        static readonly int MOUSE_SCALE_Y = 65535;
        /// <summary>
        /// The button values are single bits, so left, middle and right can be told apart in one
        /// mask. This class stores only one of them at a time.
        /// </summary>
        static readonly uint MOUSE_NONE = 0x00;
        static readonly uint MOUSE_LEFT = 0x01;
        static readonly uint MOUSE_MIDDLE = 0x02;
        static readonly uint MOUSE_RIGHT = 0x04;
        /// <summary>
        /// Shared by onMouseDown, onMouseMove, sendMouseUp and OnTouch, so a move sent between a
        /// press and a release still carries the pressed button.
        /// </summary>
        uint mMouseButtons = MOUSE_NONE;

        private static readonly int HEALTH_CONNECTION_VISIBLE_MS = 5000;

        /// <summary>
        /// Four bytes per pixel, which matches the Argb8888 bitmap that SetDrawingAreaSize creates.
        /// </summary>
        private const int kBytesPerPixel = 4;

        /* The InSession View, where the projection is on, and where the keyboard is used */
        public InSessionView inSessionView;
        private IExternalSettingsGateway _externalSettingsGateway;
        private FocusEvent _focusEvent;

        /// <summary>
        /// The native address of byteBuffer. It is set only by SetDrawingAreaSize and stays zero
        /// until that call.
        /// </summary>
        public nint imageBufferPtr { get; private set; }
        /// <summary>
        /// A direct buffer, so it has a fixed native address. Refresh copies it into the projected
        /// bitmap.
        /// </summary>
        private Java.Nio.ByteBuffer byteBuffer;

        /// <summary>
        /// Decides whether OnTouch handles the click buttons and which mode ToggleMouseMode
        /// switches to next.
        /// </summary>
        MouseMode mMouseMode;

        public TopologyChangedHandler TopologyChangedHandler { get; set; }
        public KeyboardHandler KeyboardHandler { get; set; }
        public IDroidWindowManagerInterface.IDroidWindowManager WindowManager { get; set; }
        /// <summary>
        /// Used to hide the soft keyboard on pause, to toggle it on a configuration change, and to
        /// read the input method subtype for the keyboard locale.
        /// </summary>
        InputMethodManager inputMethodManager;

        /// <summary>
        /// Non-null while the disconnect dialog is showing. ShowOverlayScreen uses it to avoid
        /// stacking a second dialog.
        /// </summary>
        AlertDialog reconnectDialog;

        IconButtonView _leftClickButton;
        IconButtonView _rightClickButton;

        private View mContainerView;
        private LinearLayout mShortcutKeyboardTrackpadStack;
        private ShortcutKeyboardData mShortcutKeyboardData;
        private ShortcutKeyboardWrapperView mShortcutKeyboardView;
        private View mShortcutKeyboardFillerView;

        /// <summary>
        /// Kept in a field so that OnPause can remove the same delegate that OnResume added.
        /// </summary>
        private EventHandler containerGlobalLayoutHandler;
        private KeyboardUtils mKeyboardUtils;

        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <returns>The in session view.</returns>
        /// <param name="inflater">The inflater.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = inflater.Inflate(Resource.Layout.in_session_fragment, container, false);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            ((MainActivity)Activity).SetFullScreen();
            // Every view and service this fragment uses later is looked up here, so the key, mouse
            // and layout handlers depend on this method having run.
            inputMethodManager = (InputMethodManager)Context.GetSystemService(Context.InputMethodService);
            mKeyboardUtils = new KeyboardUtils(Activity, inputMethodManager);
            // Both dependencies are resolved from the activity's container: the settings gateway
            // is read on every scroll, and the focus event is published on resume and pause.
            _externalSettingsGateway = ((MainActivity)Activity).Bootstrap.Resolve<IExternalSettingsGateway>();
            _focusEvent = ((MainActivity)Activity).Bootstrap.Resolve<FocusEvent>();

            mContainerView = view.FindViewById(Resource.Id.InSessionLayout);
            inSessionView = (InSessionView)view.FindViewById(Resource.Id.inSessionView);
            // The fragment receives the session view's mouse and menu callbacks (onMouseDown,
            // onMouseScroll, onKeyboardAction and so on).
            inSessionView.setListener(this);
            inSessionView.setMenuHandler(((MainActivity)Activity).MenuHandler);

            _leftClickButton = (IconButtonView)view.FindViewById(Resource.Id.leftClickButton);
            // Both click buttons share the OnTouch handler, which tells them apart by view id.
            _leftClickButton.SetOnTouchListener(this);

            _rightClickButton = (IconButtonView)view.FindViewById(Resource.Id.rightClickButton);
            _rightClickButton.SetOnTouchListener(this);

            mShortcutKeyboardTrackpadStack = (LinearLayout)view.FindViewById(Resource.Id.keyboard_trackpad_stack);
            mShortcutKeyboardData = new ShortcutKeyboardData(Context, Resource.Xml.ShortcutKeyboardXml);
            mShortcutKeyboardView = (ShortcutKeyboardWrapperView)view.FindViewById(Resource.Id.shortcutKeyboardView);
            mShortcutKeyboardFillerView = view.FindViewById(Resource.Id.shortcut_keyboard_filler_view);
            mShortcutKeyboardView.setKeyboard(mShortcutKeyboardData);
            mShortcutKeyboardView.setShortcutKeyListener(this);
            // The shortcut row gets the same KeyboardHandler as the rest of the fragment, so
            // whoever creates the fragment must set the KeyboardHandler property before the view
            // is created.
            mShortcutKeyboardView.setKeyboardHandler(KeyboardHandler);

            _audio = (AudioManager)Activity.GetSystemService(Context.AudioService);

            // Runs on every layout pass while the fragment is resumed. It reacts only to the soft
            // keyboard, because the hardware keyboard case is driven by onKeyboardAction.
            containerGlobalLayoutHandler = (object sender, System.EventArgs args) =>
            {
                if (!mKeyboardUtils.IsSoftKeyboard())
                {
                    return;
                }

                int keyboardHeight = mKeyboardUtils.GetKeyboardHeight(mContainerView, Activity.IsInMultiWindowMode);
                int fillerHeight = mShortcutKeyboardFillerView.LayoutParameters.Height;
                // If the filler already matches the keyboard height, nothing has changed.
                // ShowShortcutKeyboard sets the filler height and requests a layout, which fires
                // this handler again, and this check stops that from repeating.
                if (keyboardHeight == fillerHeight)
                {
                    return;
                }

                // The row is hidden when the keyboard reports closed, or when it measures zero
                // height outside multi-window mode. In multi-window mode a zero height with the
                // keyboard open still goes to ShowShortcutKeyboard.
                if (!mKeyboardUtils.IsKeyboardOpen || (!Activity.IsInMultiWindowMode && keyboardHeight == 0))
                {
                    HideShortcutKeyboard();
                }
                else
                {
                    Log.Debug($"Keyboard open. Height = {keyboardHeight}");

                    ShowShortcutKeyboard(keyboardHeight);
                }
            };
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // A rotation or resize changes the display topology, so the session is told before the
            // keyboard state is restored.
            TopologyChangedHandler.TopologyChanged(true);

            if (mKeyboardUtils.IsKeyboardOpen)
            {
                if (mKeyboardUtils.IsSoftKeyboard())
                {
                    // With the soft keyboard open, it is toggled through the input method manager
                    // so that it comes back in the new configuration.
                    inputMethodManager.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
                }
                else
                {
                    // With a hardware keyboard, the filler is cleared and full screen is
                    // reapplied. The shortcut row's visibility is left as it is.
                    mShortcutKeyboardFillerView.LayoutParameters.Height = 0;
                    ((MainActivity)Activity).SetFullScreen();
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Added on resume and removed on pause, so the keyboard layout logic runs only while
            // the fragment is visible.
            mContainerView.ViewTreeObserver.GlobalLayout += containerGlobalLayoutHandler;

            _focusEvent.PublishGotFocus();
        }

        public override void OnPause()
        {
            base.OnPause();

            mContainerView.ViewTreeObserver.GlobalLayout -= containerGlobalLayoutHandler;

            // Hides the soft keyboard and the shortcut row so that they do not stay up while the
            // session is in the background.
            inputMethodManager.HideSoftInputFromWindow(Activity.Window.DecorView.ApplicationWindowToken, 0);
            HideShortcutKeyboard();

            // Lost focus is published after the keyboards are hidden, mirroring the got-focus
            // event sent in OnResume.
            _focusEvent.PublishLostFocus();
        }

        public void DispatchKeyEvent(KeyEvent e)
        {
            var keycode = e.KeyCode;
            // A Back key that comes from a mouse source is turned into a right click at the
            // current cursor position. Other keys are ignored here.
            if ((keycode == Keycode.Back) && e.IsFromSource(InputSourceType.Mouse))
            {
                onRightClickAction();
            }
        }

        /// <summary>
        /// Copies the frame buffer into the projected bitmap and redraws the whole display area.
        /// </summary>
        /// <param name="dirtyRectangle">Not used, the entire display area is refreshed.</param>
        public void Refresh(Rectangle? dirtyRectangle)
        {
            // CopyPixelsFromBuffer reads from the buffer's current position and moves it forward,
            // so the position is reset on every refresh to copy from the first pixel.
            // SetDrawingAreaSize must have run first, or byteBuffer is null.
            byteBuffer.Rewind();
            inSessionView.ProjectedBitmap.CopyPixelsFromBuffer(byteBuffer);
            inSessionView.Invalidate();
        }

        private bool IsVolumeKeyPressed(Android.Views.Keycode keycode)
        {
            // Volume keys change the local music stream and show the system volume UI. Returning
            // true keeps OnKeyDown from forwarding them to the remote host.
            switch (keycode)
            {
                case Keycode.VolumeUp:
                    _audio.AdjustStreamVolume(Stream.Music, Adjust.Raise, VolumeNotificationFlags.ShowUi);
                    return true;
                case Keycode.VolumeDown:
                    _audio.AdjustStreamVolume(Stream.Music, Adjust.Lower, VolumeNotificationFlags.ShowUi);
                    return true;
                case Keycode.VolumeMute:
                    _audio.AdjustStreamVolume(Stream.Music, Adjust.Mute, VolumeNotificationFlags.ShowUi);
                    return true;
                default:
                    return false;
            }
        }
        public bool OnKeyDown(Android.Views.Keycode keyCode, KeyEvent keyEvent)
        {
            // Order matters: local volume keys, then the menu shortcut, then drawer focus moves.
            // Only a key that none of them claims is sent to the remote host.
            if (IsVolumeKeyPressed(keyCode))
            {
                return true;
            }
            if (OpenMenuShortcutPressed(keyCode, keyEvent))
            {
                return true;
            }
            if (HandleManualMenuFocus(keyCode, keyEvent))
            {
                return true;
            }
            // The keyboard type and the current keyboard locale are passed with every key, so
            // KeyboardHandler can map soft and hardware keys differently.
            return KeyboardHandler.KeyDown(Context, mKeyboardUtils.IsSoftKeyboard() ? ConnectedKeyboardType.SOFT : ConnectedKeyboardType.EXTERNAL, keyEvent, getKeyboardLocale());
        }

        public bool OnKeyUp(Android.Views.Keycode keyCode, KeyEvent keyEvent)
        {
            // Dont send any keys to the remote host if the custom menu is visible
            if (!mKeyboardUtils.IsSoftKeyboard() && ((MainActivity)Activity).MenuHandler.GetDrawerState())
            {
                return true;
            }
            // When KeyboardHandler reports the release as handled, any Ctrl or Alt latched on the
            // shortcut row is cleared so that it applies to only one key.
            var intercept = KeyboardHandler.KeyUp(Context, mKeyboardUtils.IsSoftKeyboard() ? ConnectedKeyboardType.SOFT : ConnectedKeyboardType.EXTERNAL, keyEvent, getKeyboardLocale());
            if (intercept)
            {
                mShortcutKeyboardView.resetModifiers();
            }

            return intercept;
        }

        public bool OpenMenuShortcutPressed(Android.Views.Keycode keyCode, KeyEvent keyEvent)
        {
            /*
             *  Ctrl + Alt + Right Arrow -> open menu
             */
            if (!mKeyboardUtils.IsSoftKeyboard() && keyEvent.IsCtrlPressed && keyEvent.IsAltPressed && keyCode == Keycode.DpadRight)
            {
                MenuHandler menuHandler = ((MainActivity)Activity).MenuHandler;
                menuHandler.OpenDrawer();
                menuHandler.RequestCloseButtonFocus();
                return true;
            }
            return false;
        }

        public bool HandleManualMenuFocus(Android.Views.Keycode keyCode, KeyEvent keyEvent)
        {
            MenuHandler menuHandler = ((MainActivity)Activity).MenuHandler;
            // Applies only with a hardware keyboard and the drawer open. It moves focus between
            // the close or sub-menu navigation button and the menu list.
            if (!mKeyboardUtils.IsSoftKeyboard() && menuHandler.GetDrawerState())
            {
                // Tab or Down from the close button or the sub-menu navigation button moves focus
                // into the list.
                if (keyCode == Keycode.Tab || keyCode == Keycode.DpadDown)
                {
                    if (menuHandler.IsCloseButtonFocused() || menuHandler.IsSubMenuNavigationButtonFocused())
                    {
                        menuHandler.RequestMenuListFocus();
                        return true;
                    }
                }
                // Shift+Tab or Up from the list moves focus back to the sub-menu navigation button
                // when a sub-menu is open, and to the close button otherwise.
                if ((keyEvent.IsShiftPressed && keyCode == Keycode.Tab) || keyCode == Keycode.DpadUp)
                {
                    if (menuHandler.IsListViewFocused())
                    {
                        if (menuHandler.IsSubMenuOpened())
                        {
                            menuHandler.RequestSubMenuNavigationButtonFocus();
                        }
                        else
                        {
                            menuHandler.RequestCloseButtonFocus();
                        }
                        return true;
                    }
                }
            }
            // Any other key or focus state returns false, so OnKeyDown goes on and forwards the
            // key.
            return false;
        }

        public bool OnKeyMultiple(Keycode keyCode, int repeatCount, KeyEvent e)
        {
            // Repeated key events go straight to KeyboardHandler, without the volume and menu
            // checks that OnKeyDown applies.
            return KeyboardHandler.onKeyMultiple((int)keyCode, repeatCount, e);
        }


        public void onMouseDown(MotionEvent.PointerCoords cursorPosition, MotionEvent motionEvent)
        {
            ((MainActivity)Activity).MenuHandler.CachedMouseDownCoords = cursorPosition;
            // X is truncated to an int before scaling and integer division is used, so x = 540 in
            // a view 1080 wide gives 540 * 65535 / 1080 = 32767.
            int mouseXScaled = ((int)cursorPosition.X * MOUSE_SCALE_X) / inSessionView.Width;
            int mouseYScaled = ((int)cursorPosition.Y * MOUSE_SCALE_Y) / inSessionView.Height;

            // if this is r7+ (which supports ICS)
            if (DeviceUtil.isICS() && motionEvent.GetToolType(0) != MotionEventToolType.Finger)
            {
                // A ButtonState of 0 counts as a left press, so stylus contact without a button
                // still drags.
                if (motionEvent.ButtonState == MotionEventButtonState.Primary ||    // mouse down on a stylus (or track-pad) (note that hovering on T4 return ButtonState as 0)
                    motionEvent.ButtonState == 0)
                {
                    mMouseButtons = MOUSE_LEFT;
                }
                else if (motionEvent.ButtonState == MotionEventButtonState.Tertiary)            // middle mouse button on a stylus
                {
                    mMouseButtons = MOUSE_MIDDLE;
                }
                else if (motionEvent.ButtonState == MotionEventButtonState.Secondary)           // right mouse button on a stylus
                {
                    mMouseButtons = MOUSE_RIGHT;
                }
            }
            else
            {
                mMouseButtons = MOUSE_LEFT;
            }

            // The wheel value is 0, so this sends only the position and the button mask.
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, mMouseButtons);
        }

        public void onMouseMove(MotionEvent.PointerCoords cursorPosition, MotionEvent motionEvent)
        {
            // The mask is not changed here. A move after onMouseDown carries the pressed button
            // and acts as a drag, and a move after a release acts as a hover.
            int mouseXScaled = (int)(cursorPosition.X * MOUSE_SCALE_X / inSessionView.Width);
            int mouseYScaled = (int)(cursorPosition.Y * MOUSE_SCALE_Y / inSessionView.Height);

            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, mMouseButtons);
        }

        public void onMouseUp(MotionEvent.PointerCoords cursorPosition, MotionEvent motionEvent)
        {
            sendMouseUp(cursorPosition);
        }

        private void sendMouseUp(MotionEvent.PointerCoords cursorPosition)
        {
            int mouseXScaled = (int)(cursorPosition.X * MOUSE_SCALE_X / inSessionView.Width);
            int mouseYScaled = (int)(cursorPosition.Y * MOUSE_SCALE_Y / inSessionView.Height);

            // Clearing the shared mask means later moves no longer drag.
            mMouseButtons = MOUSE_NONE;
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, mMouseButtons);
        }

        public void onMouseTap(MotionEvent.PointerCoords cursorPosition, MotionEvent motionEvent)
        {
            // A tap becomes a complete press and release at the cursor position held by
            // InSessionView, not at the tap's own coordinates. Only the secondary button gives a
            // right click.
            if (motionEvent.ButtonState == MotionEventButtonState.Secondary)           // right mouse button on a stylus
            {
                onRightClickAction();
            }
            else
            {
                onLeftClickAction();
            }
        }

        /// <summary>
        /// On mouse scroll the specified ticks.
        /// </summary>
        /// <param name="ticks">Ticks.</param>
        public void onMouseScroll(int ticks)
        {
            var cursorPosition = inSessionView.getCursorPosition();
            int mouseXScaled = (int)(cursorPosition.X * MOUSE_SCALE_X / inSessionView.Width);
            int mouseYScaled = (int)(cursorPosition.Y * MOUSE_SCALE_Y / inSessionView.Height);

            // The setting is read on every scroll, so a change in the drawer applies to the next
            // tick. A value of 1 reverses the direction: 3 ticks are sent as -3.
            var scrollDirection = _externalSettingsGateway.ReadExternalSetting<int>(ExternalSettingsNamespace.Drawer, DroidExternalSettingsGateway.SCROLL_DIRECTION_KEY);

            if (scrollDirection == 1)
            {
                ticks *= -1;
            }

            // Scrolling sends no button bits, so it does not take part in a drag held in
            // mMouseButtons.
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, ticks, MOUSE_NONE);
        }

        public void onSizeChanged(int width, int height, int oldWidth, int oldHeight)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>Toggles the mouse mode.</summary>
        public void ToggleMouseMode()
        {
            // Any mode other than DIRECT, including the initial value, switches to direct mode.
            if (MouseMode.DIRECT == mMouseMode)
            {
                onTrackpadModeEnabled();
            }
            else
            {
                onDirectAction();
            }
        }

        public void onTrackpadModeEnabled()
        {
            ((MainActivity)Activity).Bootstrap.Resolve<MenuInteractor>().UpdateMenuText(
                        MenuIdentifier.DROID_TOGGLE_TRACKPAD_MODE, "MOBILE_MENU_TURN_OFF_TRACKPAD");

            // The mode is stored in the fragment and in the view, because OnTouch reads the
            // fragment's copy and the view reads its own.
            mMouseMode = MouseMode.OFFSET;
            inSessionView.setMouseMode(MouseMode.OFFSET);

            //relative mouse, show the mouse keys
            _leftClickButton.Visibility = ViewStates.Visible;
            _leftClickButton.Invalidate();

            _rightClickButton.Visibility = ViewStates.Visible;
            _rightClickButton.Invalidate();

            //handle current mouse position
            // recalculate into scale of 0 to 65535
            sendMouseUp(inSessionView.getCursorPosition());
        }

        public void onDirectAction()
        {
            ((MainActivity)Activity).Bootstrap.Resolve<MenuInteractor>().UpdateMenuText(
                        MenuIdentifier.DROID_TOGGLE_TRACKPAD_MODE, "MOBILE_MENU_TURN_ON_TRACKPAD");

            mMouseMode = MouseMode.DIRECT;
            inSessionView.setMouseMode(MouseMode.DIRECT);

            // direct mouse, hide the mouse keys
            _leftClickButton.Visibility = ViewStates.Gone;
            _rightClickButton.Visibility = ViewStates.Gone;
        }

        public void onKeyboardAction()
        {
            // The soft keyboard is toggled through KeyboardUtils. With a hardware keyboard, only
            // the shortcut row is shown or hidden, and IsKeyboardOpen is kept in step with it.
            if (mKeyboardUtils.IsSoftKeyboard())
            {
                mKeyboardUtils.ToggleKeyboard();
            }
            else
            {
                mShortcutKeyboardView.Visibility = mShortcutKeyboardView.Visibility == ViewStates.Visible
                    ? ViewStates.Gone
                    : ViewStates.Visible;

                mKeyboardUtils.IsKeyboardOpen = mShortcutKeyboardView.Visibility == ViewStates.Visible;
            }
            ((MainActivity)Activity).Bootstrap.Resolve<MenuInteractor>().UpdateMenuText(
                    MenuIdentifier.DROID_TOGGLE_KEYBOARD,
                    mKeyboardUtils.IsKeyboardOpen ? "MOBILE_MENU_HIDE_KEYBOARD" : "MOBILE_MENU_SHOW_KEYBOARD");
        }

        private void ShowShortcutKeyboard(int keyboardHeight)
        {
            // The filler takes the keyboard's height, which reserves that space in the layout. The
            // layout handler compares against this height to detect changes.
            mShortcutKeyboardFillerView.LayoutParameters.Height = keyboardHeight;
            mShortcutKeyboardView.Visibility = ViewStates.Visible;

            mShortcutKeyboardFillerView.RequestLayout();
            mShortcutKeyboardTrackpadStack.ForceLayout();

            // Need delay or the recycler view will not scroll.
            EventHandler globalLayoutHandler = null;
            // A one-shot listener: it removes itself on the first layout after the row is shown
            // and then scrolls to the F1 key.
            globalLayoutHandler = (object sender, System.EventArgs args) =>
            {
                mShortcutKeyboardView.ViewTreeObserver.GlobalLayout -= globalLayoutHandler;
                mShortcutKeyboardView.scrollToKey("F1", false);
            };

            mShortcutKeyboardView.ViewTreeObserver.GlobalLayout += globalLayoutHandler;
        }

        private void HideShortcutKeyboard()
        {
            // Reverses ShowShortcutKeyboard and also marks the keyboard closed, clears latched
            // modifiers, and resets the menu label, so the row, the flag and the menu stay
            // consistent.
            mShortcutKeyboardFillerView.LayoutParameters.Height = 0;
            mKeyboardUtils.IsKeyboardOpen = false;

            mShortcutKeyboardView.Visibility = ViewStates.Gone;
            mShortcutKeyboardView.resetModifiers();
            mShortcutKeyboardFillerView.RequestLayout();
            mShortcutKeyboardTrackpadStack.ForceLayout();

            ((MainActivity)Activity).Bootstrap.Resolve<MenuInteractor>().UpdateMenuText(
                    MenuIdentifier.DROID_TOGGLE_KEYBOARD, "MOBILE_MENU_SHOW_KEYBOARD");

            ((MainActivity)Activity).SetFullScreen();
        }

        public void onLeftClickAction()
        {
            MotionEvent.PointerCoords PointerCoords = inSessionView.getCursorPosition();
            int mouseXScaled = (int)(PointerCoords.X * MOUSE_SCALE_X / inSessionView.Width);
            int mouseYScaled = (int)(PointerCoords.Y * MOUSE_SCALE_Y / inSessionView.Height);

            // A press followed straight away by a release at the same point gives one left click.
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, MOUSE_LEFT);
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, MOUSE_NONE);
        }

        public void onRightClickAction()
        {
            MotionEvent.PointerCoords PointerCoords = inSessionView.getCursorPosition();
            int mouseXScaled = (int)(PointerCoords.X * MOUSE_SCALE_X / inSessionView.Width);
            int mouseYScaled = (int)(PointerCoords.Y * MOUSE_SCALE_Y / inSessionView.Height);

            // Same as the left click, but with the right button bit.
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, MOUSE_RIGHT);
            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, MOUSE_NONE);
        }

        public void onWindowsClickAction()
        {
            throw new System.NotImplementedException();
        }

        public void onSettingsClickAction()
        {
            // Closes the drawer when a sub-menu is open and opens it otherwise.
            if (((MainActivity)Activity).MenuHandler.IsSubMenuOpened())
            {
                ((MainActivity)Activity).MenuHandler.CloseDrawer();
            }
            else
            {
                ((MainActivity)Activity).MenuHandler.OpenDrawer();
            }
        }

        private string getKeyboardLocale()
        {
            // On Chromebook platforms the first configured system locale is used, in Java locale
            // form such as en_US.
            if (PlatformUtil.getCurrentPlatform(Context) == Platform.CHROMEBOOK_ARC)
            {
                var currentLocale = Resources.Configuration.Locales.Get(0);
                return currentLocale.ToString();
            }
            else if (PlatformUtil.getCurrentPlatform(Context) == Platform.CHROMEBOOK)
            {
                return Resources.Configuration.Locales.Get(0).ToString();
            }
            // Elsewhere the active input method subtype's language tag is used, in BCP 47 form
            // such as en-US. If there is no subtype or no tag, the default Java locale is used
            // instead.
            var subtype = inputMethodManager.CurrentInputMethodSubtype;
            var languageTag = subtype?.LanguageTag;

            if (string.IsNullOrEmpty(languageTag))
            {
                return Java.Util.Locale.Default.ToString();
            }

            return languageTag;
        }

        public Rectangle AgentPerceivedWindowDimensions { get; set; }

        public Rectangle LocalImageDimension { get; set; }

        public Rectangle LocalCachedWindowDimensions { get; set; }

        public bool IsPrimary { get; set; }

        public ScreenRotation Rotation { get; set; }


        #region IStreamingWindow

        public double GetXDpi()
        {
            throw new System.NotImplementedException();
        }

        public double GetYDpi()
        {
            throw new System.NotImplementedException();
        }

        public void CloseWindow()
        {
            Log.Debug("nothing to do for close windows");
        }

        public void EnterFullScreen(LocalScreen screen)
        {
            throw new System.NotImplementedException();
        }

        public void ExitFullScreen()
        {
            throw new System.NotImplementedException();
        }

        public DoubleRectangle GetLocation()
        {
            throw new System.NotImplementedException();
        }

        WindowPosition IStreamingWindow.GetPosition()
        {
            // Reports an empty rectangle together with true.
            return new WindowPosition(Rectangle.Empty, true);
        }

        /// <summary>
        /// On android FrameLayout represents the client rect, no need to touch it
        /// </summary>
        /// <param name="windowPosition"></param>
        public void SetPosition(WindowPosition windowPosition)
        {
            throw new NotImplementedException();
        }

        public void ShowOverlayScreen()
        {
            // Only one disconnect dialog is shown at a time. Further calls do nothing until
            // HideOverlayScreen clears the field.
            if (reconnectDialog != null)
            {
                return;
            }

            var builder = new AlertDialog.Builder(Activity)
                .SetTitle(Resources.GetString(Resource.String.DISCONNECT_NETWORK_TITLE))
                .SetMessage(Resources.GetString(Resource.String.DISCONNECT_NETWORK_MESSAGE))
                .SetCancelable(false)
                .SetPositiveButton(Resources.GetString(Resource.String.CONFIRMATION_DIALOG_OK), (sender, args) =>
                {
                    WindowManager.DisconnectWorkspace();
                });

            reconnectDialog = builder.Create();
            reconnectDialog.Show();
        }

        public void HideOverlayScreen()
        {
            if (reconnectDialog != null)
            {
                reconnectDialog.Dismiss();
                // The field is cleared so that a later ShowOverlayScreen builds a new dialog.
                reconnectDialog = null;
            }
        }

        public void SetTransitionViewVisibility(bool visibility)
        {
            throw new System.NotImplementedException();
        }

        public void ResetImageSource()
        {
            throw new System.NotImplementedException();
        }

        public void SetImageBuffer(nint ptr)
        {
            throw new System.NotImplementedException();
        }

        public nint GetImagePointer()
        {
            // Stays zero until SetDrawingAreaSize has run.
            return imageBufferPtr;
        }

        public void SetDrawingAreaSize(int width, int height)
        {
            Log.Debug($"set drawing area width {width} and height {height}");
            // The size is four bytes times the pixel count: 1920 x 1080 gives 8,294,400 bytes.
            // Each call replaces the buffer, its address and the bitmap, so callers must read
            // GetImagePointer again after a resize.
            byteBuffer = Java.Nio.ByteBuffer.AllocateDirect(kBytesPerPixel * width * height);

            imageBufferPtr = byteBuffer.GetDirectBufferAddress();
            // The bitmap has the same size and four-byte pixel format as the buffer, so Refresh
            // can copy the whole buffer into it.
            inSessionView.ProjectedBitmap = Android.Graphics.Bitmap.CreateBitmap(width, height, Android.Graphics.Bitmap.Config.Argb8888);
        }

        /// <summary>
        /// The session fragment has no transition view of its own; the transition page shows the text.
        /// </summary>
        public void SetTransitionViewText(string text)
        {
        }

        public void UpdateDirtyArea(Rectangle? drawingRectangle)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        public bool OnTouch(View v, MotionEvent e)
        {
            // The click buttons work only in trackpad (OFFSET) mode, and they send their button at
            // the cursor position, not at the touch point.
            if (mMouseMode == MouseMode.OFFSET)
            {
                if (v.Id == Resource.Id.leftClickButton || v.Id == Resource.Id.rightClickButton)
                {
                    MotionEvent.PointerCoords PointerCoords = inSessionView.getCursorPosition();
                    int mouseXScaled = (int)(PointerCoords.X * MOUSE_SCALE_X / inSessionView.Width);
                    int mouseYScaled = (int)(PointerCoords.Y * MOUSE_SCALE_Y / inSessionView.Height);

                    switch (e.ActionMasked)
                    {
                        case MotionEventActions.Down:
                            // On Down, the pressed button is stored in the shared mask, sent, and
                            // shown as selected.
                            mMouseButtons = v.Id == Resource.Id.leftClickButton ? MOUSE_LEFT : MOUSE_RIGHT;
                            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, mMouseButtons);
                            v.Selected = true;
                            break;
                        // Up and Cancel both release, so a touch that slides off the button still
                        // lets go of the remote button.
                        case MotionEventActions.Up:
                        case MotionEventActions.Cancel:
                            mMouseButtons = MOUSE_NONE;
                            PcoipCoreWrapper.pcoip_client_mouse_send_absolute(mouseXScaled, mouseYScaled, 0, mMouseButtons);
                            v.Selected = false;
                            break;
                    }
                }
            }

            // Always returns true, so touches on these buttons are consumed even in direct mode,
            // where they are hidden.
            return true;
        }

        public void onShortcutKeyPressed(ShortcutKey shortcutKey, bool alt, bool ctrl)
        {
            // The "Menu" key opens the local drawer and sends no key codes, modifiers included.
            if (shortcutKey.label == "Menu")
            {
                ((MainActivity)Activity).MenuHandler.OpenDrawer();
                mShortcutKeyboardView.resetModifiers();
                return;
            }

            // Keys are sent in nested order: Ctrl down, Alt down, key codes down in order, key
            // codes up in reverse, Alt up, Ctrl up. For codes [A, B] with both modifiers that is
            // Ctrl, Alt, A, B down, then B, A, Alt, Ctrl up.
            if (ctrl)
            {
                KeyboardHandler.ScanCodeKeyDown(ScanCodes.Scan_Left_Control);
            }

            if (alt)
            {
                KeyboardHandler.ScanCodeKeyDown(ScanCodes.Scan_Left_Alt);
            }

            for (int i = 0; i < shortcutKey.codes.Length; i++)
            {
                KeyboardHandler.ScanCodeKeyDown(shortcutKey.codes[i]);
            }

            for (int i = shortcutKey.codes.Length - 1; i >= 0; i--)
            {
                KeyboardHandler.ScanCodeKeyUp(shortcutKey.codes[i]);
            }

            if (alt)
            {
                KeyboardHandler.ScanCodeKeyUp(ScanCodes.Scan_Left_Alt);
            }

            if (ctrl)
            {
                KeyboardHandler.ScanCodeKeyUp(ScanCodes.Scan_Left_Control);
            }

            // Latched Ctrl and Alt apply to one shortcut only and are cleared once it has been
            // sent.
            mShortcutKeyboardView.resetModifiers();
        }

        /// <summary>
        /// Set in OnViewCreated and used by IsVolumeKeyPressed to change the music stream volume.
        /// </summary>
        AudioManager _audio;
    }
}
