/*
 * Sends Ctrl+Alt+Delete to the remote session through the keyboard adapter that the session
 * factory's ProtocolManager currently holds.
 */
using WorkSpacesClient.Common.UseCases.MenuUseCase;
using WorkSpacesClient.Droid.InSession;
using WorkSpacesClient.Droid.InSession.Keyboard;

namespace WorkSpacesClient.Droid.Menu.Action
{
    public class SendCtrlAltDeleteMenuAction : IActionHandler
    {
        private readonly DroidSessionFactory _droidSessionFactory;

        public SendCtrlAltDeleteMenuAction(DroidSessionFactory droidSessionFactory)
        {
            _droidSessionFactory = droidSessionFactory;
        }

        public void HandleAction(ActionContext ac)
        {
            var keyboardAdapter = _droidSessionFactory.GetCurrentKeyboardAdapter();

            // All three keys go down in order and then come up, so the remote side sees them held
            // together. Sending each key's down and up in turn would not form the combination.
            keyboardAdapter.ScanCodeDown((uint)ScanCodesUtil.SCAN_LEFT_CTRL, false);
            keyboardAdapter.ScanCodeDown((uint)ScanCodesUtil.SCAN_LEFT_ALT, false);
            keyboardAdapter.ScanCodeDown((uint)ScanCodesUtil.SCAN_DELETE, false);
            keyboardAdapter.ScanCodeUp((uint)ScanCodesUtil.SCAN_LEFT_CTRL, false);
            keyboardAdapter.ScanCodeUp((uint)ScanCodesUtil.SCAN_LEFT_ALT, false);
            keyboardAdapter.ScanCodeUp((uint)ScanCodesUtil.SCAN_DELETE, false);
        }
    }
}
