/*
 * Presents a GTK dialog body that shows the current root and user volume sizes and offers to
 * increase one drive. The presenter calls SetCurrentVolumeSizes, then either SetNewVolumeSize or
 * SetMaximumUserVolumeSizeUi, and these also switch the action button on or off through
 * EnabledAction. The sizes are cached in fields so that Localize can rebuild every formatted
 * string when the language changes. The action button forwards to the presenter's
 * IncreaseVolumeSize.
 */
using System;
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.IncreaseVolumeSizeUseCase
{
    public class IncreaseVolumeSizeView : GtkViewBase<IIncreaseVolumeSizePresenterInput>, IIncreaseVolumeSizePresenterOutput,
        IDialogView
    {
        [Builder.Object] private Label _currentDiskSizeLabel;
        [Builder.Object] private Label _rootSizeLabel;
        [Builder.Object] private Label _userSizeLabel;
        [Builder.Object] private Label _increaseVolumeSizeLabel;
        [Builder.Object] private Label _increaseDiskSizeMessage;

        /// <summary>
        /// Each label property below sets the text and left-aligns the label (Xalign 0).
        /// </summary>
        public string CurrentDiskSizeLabel
        {
            get => _currentDiskSizeLabel.Text;
            set
            {
                _currentDiskSizeLabel.Text = value;
                _currentDiskSizeLabel.Xalign = 0;
            }
        }

        public string RootSizeLabel
        {
            get => _rootSizeLabel.Text;
            set
            {
                _rootSizeLabel.Text = value;
                _rootSizeLabel.Xalign = 0;
            }
        }

        public string UserSizeLabel
        {
            get => _userSizeLabel.Text;
            set
            {
                _userSizeLabel.Text = value;
                _userSizeLabel.Xalign = 0;
            }
        }

        public string IncreaseVolumeSizeLabel
        {
            get => _increaseVolumeSizeLabel.Text;
            set
            {
                _increaseVolumeSizeLabel.Text = value;
                _increaseVolumeSizeLabel.Xalign = 0;
            }
        }

        public string IncreaseDiskSizeMessage
        {
            get => _increaseDiskSizeMessage.Text;
            set
            {
                _increaseDiskSizeMessage.Text = value;
                _increaseDiskSizeMessage.Xalign = 0;
            }
        }
        
        /// <summary>
        /// These fields are cached from presenter calls and read again by Localize. They stay null
        /// until set, and string.Format renders a null argument as an empty string.
        /// </summary>
        private string _currentRootVolumeSize;
        private string _currentUserVolumeSize;
        private string _driveToIncrease;
        private string _oldVolumeSizeInGib;
        private string _newVolumeSizeInGib;

        public Action<DialogActionArgs> OnAction => IncreaseVolumeSize;
        public string DialogTitle => LocalizedStrings.INCREASE_VOLUME_SIZE_DIALOG_TITLE;
        public string ActionName => LocalizedStrings.INCREASE_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;

        public Action OnLanguageChanged => Localize;
        public Action<bool> EnabledAction { get; set; }

        /// <summary>
        /// At this point every cached field is null, so the size placeholders format as empty.
        /// Because null == null, Localize also takes the maximum-size branch until SetNewVolumeSize
        /// provides values.
        /// </summary>
        public IncreaseVolumeSizeView() : this(new Builder("IncreaseVolumeSizeView.glade"))
        {
            Localize();
        }

        private IncreaseVolumeSizeView(Builder builder) : base(builder.GetObject("IncreaseVolumeSizeView").Handle)
        {
            builder.Autoconnect(this);
        }

        private void Localize()
        {
            CurrentDiskSizeLabel = LocalizedStrings.CURRENT_DISK_SIZE;
            // The text is re-formatted from the cached sizes, not from the presenter, so a
            // language change keeps the last values shown.
            RootSizeLabel = string.Format(LocalizedStrings.SELF_SERVICE_CHANGE_VOLUME_C_DRIVE, _currentRootVolumeSize);
            UserSizeLabel = string.Format(LocalizedStrings.SELF_SERVICE_CHANGE_VOLUME_D_DRIVE, _currentUserVolumeSize);

            // The comparison is an exact string match: with root "80", user "50" and new "80", the
            // root matches, so the maximum message is shown and the increase label is cleared;
            // "80" and "80.0" would not match.
            if (_currentRootVolumeSize == _newVolumeSizeInGib || _currentUserVolumeSize == _newVolumeSizeInGib)
            {
                IncreaseDiskSizeMessage = LocalizedStrings.INCREASE_FROM_MAXIMUM_VOLUME_SIZE_MESSAGE;
                IncreaseVolumeSizeLabel = "";
            }
            else
            {
                IncreaseVolumeSizeLabel = string.Format(LocalizedStrings.INCREASE_VOLUME_SIZE_TO_NEW_SIZE,
                    _driveToIncrease, _oldVolumeSizeInGib, _newVolumeSizeInGib);
                IncreaseDiskSizeMessage = LocalizedStrings.INCREASE_VOLUME_SIZE_MESSAGE;
            }
        }

        public void CloseDialog()
        {
        }

        /// <summary>
        /// Only the two size labels are refreshed here; the increase message and label are left for
        /// SetNewVolumeSize or SetMaximumUserVolumeSizeUi.
        /// </summary>
        public void SetCurrentVolumeSizes(string currentRootVolumeSize, string currentUserVolumeSize)
        {
            _currentRootVolumeSize = currentRootVolumeSize;
            _currentUserVolumeSize = currentUserVolumeSize;
            RootSizeLabel = string.Format(LocalizedStrings.SELF_SERVICE_CHANGE_VOLUME_C_DRIVE, currentRootVolumeSize);
            UserSizeLabel = string.Format(LocalizedStrings.SELF_SERVICE_CHANGE_VOLUME_D_DRIVE, currentUserVolumeSize);
        }

        /// <summary>
        /// Shows the maximum-size message and disables the action button. Nothing is cached here,
        /// so a later Localize picks its branch from the cached sizes alone.
        /// </summary>
        public void SetMaximumUserVolumeSizeUi()
        {
            IncreaseDiskSizeMessage = LocalizedStrings.INCREASE_FROM_MAXIMUM_VOLUME_SIZE_MESSAGE;
            IncreaseVolumeSizeLabel = "";

            EnabledAction.Invoke(false);
        }

        /// <summary>
        /// The three values are cached for Localize before the texts are built, and then the action
        /// button is enabled. EnabledAction must already be assigned.
        /// </summary>
        public void SetNewVolumeSize(string driveToIncrease, string oldVolumeSizeInGib, string newVolumeSizeInGib)
        {
            _driveToIncrease = driveToIncrease;
            _oldVolumeSizeInGib = oldVolumeSizeInGib;
            _newVolumeSizeInGib = newVolumeSizeInGib;
            IncreaseVolumeSizeLabel = string.Format(LocalizedStrings.INCREASE_VOLUME_SIZE_TO_NEW_SIZE,
                driveToIncrease, oldVolumeSizeInGib, newVolumeSizeInGib);
            IncreaseDiskSizeMessage = LocalizedStrings.INCREASE_VOLUME_SIZE_MESSAGE;

            EnabledAction.Invoke(true);
        }

        /// <summary>
        /// The error dialog is parented to this view's top-level window, or to null when that is
        /// not a Window.
        /// </summary>
        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            var closeDialog = new ConfirmationDialog(localizedMessage, LocalizedStrings.DIALOG_TITLE_ERROR, LocalizedStrings.OK_BUTTON);
            closeDialog.ShowDialog(Toplevel as Window);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }

        /// <summary>
        /// No sizes are passed to the presenter, and CanClose is left unchanged on the dialog
        /// arguments.
        /// </summary>
        private void IncreaseVolumeSize(DialogActionArgs actionArgs)
        {
            Presenter.IncreaseVolumeSize();
        }
    }
}
