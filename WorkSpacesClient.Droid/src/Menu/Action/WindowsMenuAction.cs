/*
 * Sends one press and release of the left Windows key to the remote session through the keyboard
 * adapter the session factory currently holds.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.InSession;
using WorkSpacesClient.Droid.InSession.Keyboard;

namespace WorkSpacesClient.Droid.Menu.Action
{
    public class WindowsMenuAction : IActionHandler
    {
        private readonly DroidSessionFactory _droidSessionFactory;

        public WindowsMenuAction(DroidSessionFactory droidSessionFactory)
        {
            _droidSessionFactory = droidSessionFactory;
        }

        public void HandleAction(ActionContext ac)
        {
            var keyboardAdapter = _droidSessionFactory.GetCurrentKeyboardAdapter();

            // A down followed at once by an up gives a single tap of the key with no other key
            // held.
            keyboardAdapter.ScanCodeDown((uint)ScanCodesUtil.SCAN_LEFT_WIN, false);
            keyboardAdapter.ScanCodeUp((uint)ScanCodesUtil.SCAN_LEFT_WIN, false);
        }
    }
}
