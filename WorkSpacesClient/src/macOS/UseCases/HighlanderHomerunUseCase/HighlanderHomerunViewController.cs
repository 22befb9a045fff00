/*
 * Builds a direct-launch page in code with a status line, a connect button and a
 * change-registration button. The presenter hands in the launch configuration and the status text.
 * The connect button passes the stored configuration back to the presenter's Connect.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.HighlanderHomerunUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;

namespace WorkSpacesClient.macOS.UseCases.HighlanderHomerunUseCase
{
    /// <summary>
    /// Connects straight to a workspace from a launch configuration; shows the connection status,
    /// or, when the configuration asks for it, a connect button.
    /// </summary>
    [Register("HighlanderHomerunViewController")]
    public class HighlanderHomerunViewController : BaseViewController<IHighlanderHomerunPresenterInput>, IHighlanderHomerunPresenterOutput
    {
        /// <summary>
        /// Held from SetHomerunConfig until the connect button is clicked; a click before the
        /// presenter sets it sends null to Connect.
        /// </summary>
        private HomerunConfig _homerunConfig;

        public NSTextField StatusLabel { get; private set; }
        public NSButton ConnectButton { get; private set; }
        public NSButton ChangeRegistrationButton { get; private set; }

        public override void LoadView()
        {
            View = new NSView(new CGRect(0, 0, 360, 480));
            StatusLabel = UIHelper.CreateLabel(View, "", 300);
            ConnectButton = UIHelper.CreateButton(View, LocalizedStrings.CONNECT_MENU, 160);
            ConnectButton.Activated += async (sender, e) => await Presenter.Connect(_homerunConfig).ConfigureAwait(true);
            ChangeRegistrationButton = UIHelper.CreateButton(View, LocalizedStrings.CHANGE_REGISTRATION_CODE, 120);
            ChangeRegistrationButton.Activated += (sender, e) => Presenter.ChangeRegistrationCode();
        }

        public void SetHomerunConfig(HomerunConfig homerunConfig)
        {
            // Reading View makes the controller load its view first, so the buttons exist before
            // they are touched.
            _ = View;
            _homerunConfig = homerunConfig;
            // SkipUI set to true hides the button, and a null configuration leaves it shown.
            ConnectButton.Hidden = homerunConfig?.SkipUI ?? false;
        }

        public void SetStatus(string message)
        {
            _ = View;
            StatusLabel.StringValue = message ?? "";
        }
    }
}
