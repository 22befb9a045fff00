/*
 * Presents a GTK dialog body where the user switches between running modes listed as radio-button
 * rows. SetRunningModeList parses each mode name into the RunningMode enum, builds one row per
 * mode and pre-selects the current one. Only after that does it subscribe to row selection. Radio
 * toggles and row selection feed RowSelectedHandler, which records the choice and enables the
 * action button only when it differs from the current mode. Switch then sends that mode to the
 * presenter.
 */
using System;
using System.Collections.Generic;
using Gtk;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.WsBroker.PerformResourceAction;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    public class SwitchRunningModeView : GtkViewBase<ISwitchRunningModePresenterInput>, ISwitchRunningModePresenterOutput, IDialogView
    {
        [Builder.Object] private Label _selectRunningModeLabel;
        [Builder.Object] private ListBox _runningModeListBox;
        [Builder.Object] private Label _switchRunningModeMessage;
        
        public string DialogTitle => LocalizedStrings.SWITCH_RUNNING_MODE_DIALOG_TITLE;
        public string ActionName => LocalizedStrings.SWITCH_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;
        public Action OnLanguageChanged => Localize;
        public Action<bool> EnabledAction { get; set; }
        /// <summary>
        /// Implemented explicitly, so OnAction is reachable only through an IDialogView reference.
        /// </summary>
        Action<DialogActionArgs> IDialogView.OnAction => Switch;

        public SwitchRunningModeView() : this(new Builder("SwitchRunningModeView.glade"))
        {
            Localize();
        }

        private SwitchRunningModeView(Builder builder) : base(builder.GetObject("SwitchRunningModeView").Handle)
        {
            builder.Autoconnect(this);
        }

        private void Localize()
        {
            _selectRunningModeLabel.Text = LocalizedStrings.SELECT_RUNNING_MODE;
            _switchRunningModeMessage.Text = LocalizedStrings.SWITCH_RUNNING_MODE_MESSAGE;
        }

        public void CloseDialog()
        {
            Destroy();
        }

        /// <summary>
        /// Sends whatever RowSelectedHandler last stored and marks the dialog closable.
        /// </summary>
        void Switch(DialogActionArgs args)
        {
            Presenter.SwitchRunningMode(_selectedRunningMode);
            args.CanClose = true;
        }

        /// <summary>
        /// The items and the raw name list share one order with the list-box rows, so a row Index
        /// maps directly back into both.
        /// </summary>
        private List<RunningModeListItem> _runningModeListItems = new List<RunningModeListItem>();
        private List<string> _runningModeList;
        private RunningMode _currentRunningMode;
        private RunningMode _selectedRunningMode;

        /// <summary>
        /// Enum.Parse is case-sensitive and throws for a name that is not a RunningMode member.
        /// Only ALWAYS_ON and AUTO_STOP get a description, and any other mode keeps null.
        /// </summary>
        public void SetRunningModeList(List<string> runningModeList, RunningMode currentRunningMode)
        {
            _runningModeList = runningModeList;
            _currentRunningMode = currentRunningMode;

            // An unattached radio button that anchors the group, so the rows' buttons are mutually
            // exclusive.
            var runningModeGroup = new RadioButton("");

            for (var i = 0; i < _runningModeList.Count; i++)
            {
                var runningMode = (RunningMode)Enum.Parse(typeof(RunningMode), _runningModeList[i]);
                var runningModeOptionSelected = runningMode == _currentRunningMode;

                string runningModeDescription = null;
                switch (runningMode)
                {
                    case RunningMode.ALWAYS_ON:
                        runningModeDescription = LocalizedStrings.RUNNING_MODE_ALWAYS_ON_DESCRIPTION;
                        break;
                    case RunningMode.AUTO_STOP:
                        runningModeDescription = LocalizedStrings.RUNNING_MODE_AUTO_STOP_DESCRIPTION;
                        break;
                }

                var runningModeListItem = new RunningModeListItem(
                    new RunningModeOption(runningMode, runningModeDescription, runningModeOptionSelected));

                runningModeListItem._radioButton.JoinGroup(runningModeGroup);
                runningModeListItem._radioButton.Toggled += RadioButtonToggledHandler;

                _runningModeListBox.Add(runningModeListItem);
                _runningModeListItems.Add(runningModeListItem);

                if (runningModeOptionSelected)
                {
                    // The direct cast relies on ListBox.Add having wrapped the item in a
                    // ListBoxRow; it throws if the parent is anything else.
                    _runningModeListBox.SelectRow((ListBoxRow)runningModeListItem.Parent);
                }
            }

            // Subscribed only after the loop, so the pre-selection above does not set
            // _selectedRunningMode or call EnabledAction.
            _runningModeListBox.RowSelected += RowSelectedHandler;
        }

        /// <summary>
        /// With names ["ALWAYS_ON", "AUTO_STOP"] and AUTO_STOP current, row 1 starts selected;
        /// clicking row 0 parses ALWAYS_ON, which differs, so EnabledAction(true); returning to row
        /// 1 gives false. A cleared selection (null row) is ignored.
        /// </summary>
        private void RowSelectedHandler(object sender, EventArgs args)
        {
            if (_runningModeListBox.SelectedRow == null)
            {
                return;
            }
            var selected = _runningModeListBox.SelectedRow.Index;
            _runningModeListItems[selected].Select();

            _selectedRunningMode = (RunningMode)Enum.Parse(typeof(RunningMode), _runningModeList[selected]);
            if (_selectedRunningMode == _currentRunningMode)
            {
                EnabledAction.Invoke(false);
            }
            else
            {
                EnabledAction.Invoke(true);
            }
        }

        /// <summary>
        /// Ignores the toggle of the button being switched off. The cast assumes the button is
        /// three levels below its ListBoxRow, and selecting an already selected row is skipped.
        /// </summary>
        private void RadioButtonToggledHandler(object sender, EventArgs args)
        {
            var radioButton = (RadioButton)sender;
            if (!radioButton.Active)
            {
                return;
            }

            var row = (ListBoxRow)radioButton.Parent.Parent.Parent;
            if (!row.IsSelected)
            {
                _runningModeListBox.SelectRow(row);
            }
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
    }
}
