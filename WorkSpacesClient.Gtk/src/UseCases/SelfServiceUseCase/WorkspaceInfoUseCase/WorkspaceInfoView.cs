/*
 * Shows the details of one workspace in a dialog as pairs of caption and value labels built from
 * WorkspaceInfoView.glade. The public constructor loads the builder, the private one wraps the
 * root object and binds the [UI] fields by name through Autoconnect, and only then are the
 * captions localized. The presenter pushes data through SetWorkspaceInfo, which fills the value
 * labels and picks a style for the status. Language changes come back through OnLanguageChanged
 * and rewrite only the captions. Errors without retry open a separate confirmation dialog.
 */
using System;
using Gtk;
using WorkSpacesClient.Gtk.Extensions;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using UI = Gtk.Builder.ObjectAttribute;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.WorkspaceInfoUseCase
{
    /// <summary>
    /// Read-only info dialog. With no action and an empty action name it shows only a Close button.
    /// </summary>
    public class WorkspaceInfoView : GtkViewBase<IWorkspaceInfoPresenterInput>, IWorkspaceInfoPresenterOutput, IDialogView
    {
        /// <summary>
        /// Each pair holds a caption field ending in Label, set by Localize, and a value field, set
        /// by SetWorkspaceInfo. The names must match object ids in the glade file, or Autoconnect
        /// leaves the field null.
        /// </summary>
        [UI] private Label _usernameLabel = null;
        [UI] private Label _username = null;

        [UI] private Label _workspaceNameLabel = null;
        [UI] private Label _workspaceName = null;

        [UI] private Label _statusLabel = null;
        [UI] private Label _status = null;

        [UI] private Label _registrationCodeLabel = null;
        [UI] private Label _registrationCode = null;

        [UI] private Label _regionLabel = null;
        [UI] private Label _region = null;

        [UI] private Label _idLabel = null;
        [UI] private Label _id = null;

        [UI] private Label _computeTypeLabel = null;
        [UI] private Label _computeType = null;

        [UI] private Label _ipLabel = null;
        [UI] private Label _ip = null;

        public Action<DialogActionArgs> OnAction => null;

        public string DialogTitle => LocalizedStrings.WORKSPACE_INFO;

        public string ActionName => string.Empty;

        public string CancelName => LocalizedStrings.CLOSE_BUTTON;

        /// <summary>
        /// Hands the dialog host the same Localize used at construction, so a language switch
        /// re-runs only the caption assignments.
        /// </summary>
        public Action OnLanguageChanged => Localize;

        public Action<bool> EnabledAction { get; set; }

        public WorkspaceInfoView() : this(new Builder("WorkspaceInfoView.glade"))
        {
            // This must follow the private constructor, because the caption labels are still null
            // until Autoconnect has bound them.
            Localize();
        }

        private WorkspaceInfoView(Builder builder) : base(builder.GetObject("WorkspaceInfoView").Handle)
        {
            builder.Autoconnect(this);
        }

        /// <summary>
        /// Not called from here, so it is presumably bound as a handler named in the glade file by
        /// Autoconnect.
        /// </summary>
        private void CloseDialog(object sender, EventArgs e)
        {
            Window.Destroy();
        }

        private void Localize()
        {
            // Only captions are touched here, so values already shown from SetWorkspaceInfo
            // survive a language change without the presenter sending them again.
            _usernameLabel.Text = LocalizedStrings.WS_INFO_USERNAME;
            _workspaceNameLabel.Text = LocalizedStrings.WS_INFO_WORKSPACE_NAME;
            _statusLabel.Text = LocalizedStrings.WS_INFO_STATUS;
            _registrationCodeLabel.Text = LocalizedStrings.WS_INFO_REG_CODE;
            _regionLabel.Text = LocalizedStrings.WS_INFO_REGION;
            _idLabel.Text = LocalizedStrings.WS_INFO_ID;
            _computeTypeLabel.Text = LocalizedStrings.WS_INFO_COMPUTE_TYPE;
            _ipLabel.Text = LocalizedStrings.WS_INFO_IP;
        }

        public void SetWorkspaceInfo(WorkspaceInfoDto wsInfoDto)
        {
            // Each value label gets its DTO string as is, with no caption prefix or formatting
            // added.
            _username.Text = wsInfoDto.Username;
            _workspaceName.Text = wsInfoDto.WorkspaceName;
            _status.Text = wsInfoDto.Status;
            _registrationCode.Text = wsInfoDto.RegCode;
            _region.Text = wsInfoDto.Region;
            _id.Text = wsInfoDto.WorkspaceId;
            _computeType.Text = wsInfoDto.ComputeType;
            _ip.Text = wsInfoDto.Ip;
            // Any colour other than Red or Green, including values added later, falls back to the
            // normal text style.
            switch (wsInfoDto.StatusColor)
            {
                case StatusColor.Red:
                    _status.SetStyle("RedText");
                    break;
                case StatusColor.Green:
                    _status.SetStyle("GreenText");
                    break;
                case StatusColor.Black:
                default:
                    _status.SetStyle("NormalText");
                    break;
            }
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            // The message is already localized by the caller. Only the title and the single OK
            // button come from LocalizedStrings here.
            ConfirmationDialog dialog = new ConfirmationDialog(
                localizedMessage,
                LocalizedStrings.DIALOG_TITLE_ERROR,
                LocalizedStrings.OK_BUTTON
            );
            // Parents the error dialog to this view's toplevel window. If there is none, the cast
            // yields null.
            dialog.ShowDialog((Toplevel as Window));
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
            throw new NotImplementedException();
        }
    }
}
