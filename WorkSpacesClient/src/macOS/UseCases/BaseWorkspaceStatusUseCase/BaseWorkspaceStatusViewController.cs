/*
 * Builds a fixed page of four labels and three buttons that a presenter fills in and toggles. Each
 * button's click runs whatever action was last stored for it, so setting a button again replaces
 * its earlier action. Setters first touch View, through Labels or Show, so the controls exist even
 * when called before the view has loaded. ShowsErrorIcon and ShowsProgress are only recorded as
 * flags; nothing here draws them.
 */
using AppKit;
using CoreGraphics;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.BaseWorkspaceStatusUseCase;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;

namespace WorkSpacesClient.macOS.UseCases.BaseWorkspaceStatusUseCase
{
    /// <summary>
    /// A page that tells the state of the user's workspace: title, message, user and registration,
    /// the action the presenter offers (reconnect, refresh or cancel) and its links (back to log in,
    /// change registration).
    /// </summary>
    public class BaseWorkspaceStatusViewController<TPresenterInput> : BaseViewController<TPresenterInput>
        where TPresenterInput : class, IBaseWorkspaceStatusPresenterInput
    {
        public NSTextField TitleLabel { get; private set; }
        public NSTextField MessageLabel { get; private set; }
        public NSTextField UsernameLabel { get; private set; }
        public NSTextField RegistrationCodeLabel { get; private set; }
        public NSButton ActionButton { get; private set; }
        public NSButton LoginLinkButton { get; private set; }
        public NSButton ChangeRegistrationLinkButton { get; private set; }
        public bool ShowsErrorIcon { get; private set; }
        /// <summary>
        /// These stay null until a Set method runs. A click before then does nothing, thanks to
        /// ?.Invoke.
        /// </summary>
        private System.Action _action;
        private System.Action _loginLinkAction;
        private System.Action _changeRegistrationLinkAction;
        public bool ShowsProgress { get; private set; }

        /// <summary>
        /// Controls are stacked from y = 400 down to 40 inside a 360 by 480 view. All three buttons
        /// start hidden until a Set method shows them.
        /// </summary>
        public override void LoadView()
        {
            View = new NSView(new CGRect(0, 0, 360, 480));
            TitleLabel = UIHelper.CreateLabel(View, "", 400);
            MessageLabel = UIHelper.CreateLabel(View, "", 360);
            UsernameLabel = UIHelper.CreateLabel(View, "", 320);
            RegistrationCodeLabel = UIHelper.CreateLabel(View, "", 290);
            ActionButton = UIHelper.CreateButton(View, "", 120);
            LoginLinkButton = UIHelper.CreateButton(View, "", 80);
            ChangeRegistrationLinkButton = UIHelper.CreateButton(View, "", 40);
            ActionButton.Hidden = true;
            LoginLinkButton.Hidden = true;
            ChangeRegistrationLinkButton.Hidden = true;
            // The handlers read the action fields when clicked, not when wired, so later Set calls
            // take effect without any rewiring.
            ActionButton.Activated += (sender, e) => _action?.Invoke();
            LoginLinkButton.Activated += (sender, e) => _loginLinkAction?.Invoke();
            ChangeRegistrationLinkButton.Activated += (sender, e) => _changeRegistrationLinkAction?.Invoke();
        }

        /// <summary>
        /// Does nothing here; a subclass overrides it to give the Cancel button its behaviour.
        /// </summary>
        protected virtual void OnCancel() { }

        public void SetMessage(string message) => Labels().MessageLabel.StringValue = message ?? "";

        public void SetTitle(string title) => Labels().TitleLabel.StringValue = title ?? "";

        public void ShowErrorIcon() => ShowsErrorIcon = true;

        public void SetUsername(string username) => Labels().UsernameLabel.StringValue = username ?? "";

        public void SetRegistrationCode(string registrationCode) => Labels().RegistrationCodeLabel.StringValue = registrationCode ?? "";

        /// <summary>
        /// Reconnect and Cancel share ActionButton, so whichever was set last decides both its
        /// title and its click.
        /// </summary>
        public void SetReconnectButton() => SetActionButton(LocalizedStrings.RECONNECT, () => Presenter.NavigateToReconnectUseCase());

        public void SetChangeRegistrationLink() => _changeRegistrationLinkAction = Show(ChangeRegistrationLinkButton, LocalizedStrings.CHANGE_REGISTRATION_CODE, () => Presenter.NavigateToRegistrationUseCase());

        public void SetLoginLink() => _loginLinkAction = Show(LoginLinkButton, LocalizedStrings.BACK_TO_LOGIN_PAGE, () => Presenter.NavigateToBeginPreSessionUseCase());

        /// <summary>
        /// The delegate is bound to the virtual OnCancel, so a subclass override is the method that
        /// runs.
        /// </summary>
        public void SetCancelButton() => SetActionButton(LocalizedStrings.CANCEL_BUTTON, OnCancel);

        protected void SetActionButton(string title, System.Action action) => _action = Show(ActionButton, title, action);

        /// <summary>
        /// Hides all three buttons but keeps their stored actions. A later Set call shows the
        /// button again and replaces its action.
        /// </summary>
        public void HideActionButtonsAndLinks()
        {
            HideActionButton();
            Labels().LoginLinkButton.Hidden = true;
            ChangeRegistrationLinkButton.Hidden = true;
        }

        public void HideActionButton() => Labels().ActionButton.Hidden = true;

        /// <summary>
        /// Fills both labels and only raises the ShowsProgress flag.
        /// </summary>
        public void StartProgressBar(string username, string registrationcode)
        {
            SetUsername(username);
            SetRegistrationCode(registrationcode);
            ShowsProgress = true;
        }

        public void SetWsAssets(PlatformWsAssetsDto platformAssets, ClientBrandingDto cobrandingDto) { }

        /// <summary>
        /// Both variants only set the message text.
        /// </summary>
        public void ShowErrorWithRetry(string localizedMessage) => SetMessage(localizedMessage);

        public void ShowErrorWithoutRetry(string localizedMessage) => SetMessage(localizedMessage);

        /// <summary>
        /// Reading View makes the controller load its view, calling LoadView, if it hasn't been
        /// loaded yet. This keeps the label and button properties from being null. It returns this
        /// so the property access can follow on the same line.
        /// </summary>
        private BaseWorkspaceStatusViewController<TPresenterInput> Labels()
        {
            _ = View;
            return this;
        }

        /// <summary>Shows the button with its title; the action is what a click then does.</summary>
        private System.Action Show(NSButton button, string title, System.Action action)
        {
            // Show returns the action rather than storing it, so each caller assigns it to the
            // field that belongs to its own button.
            _ = View;
            button.Title = title ?? "";
            button.Hidden = false;
            return action;
        }
    }
}
