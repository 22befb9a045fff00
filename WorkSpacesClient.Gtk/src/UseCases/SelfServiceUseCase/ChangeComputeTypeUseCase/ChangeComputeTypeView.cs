/*
 * Presents a GTK dialog body where the user picks a compute type from a list of radio-button rows
 * and sends the choice to the presenter. The widgets come from a Glade layout, and
 * SetComputeTypeList fills the list box, pre-selects the row matching the current type and only
 * then starts listening for row selection. Radio toggles and list-box selection drive each other,
 * and both end in RowSelectedHandler, which records the chosen option. That handler enables the
 * dialog's action button only when the choice differs from the current type. When the action runs,
 * the recorded option is forwarded to the presenter.
 */
using System;
using System.Collections.Generic;
using Gtk;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;
using WorkSpacesClient.Gtk.Infrastructure;
using WorkSpacesClient.Gtk.Infrastructure.Dialog;
using WorkSpacesClient.Common.Services.Localization;
using Action = System.Action;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    internal class ChangeComputeTypeView : GtkViewBase<IChangeComputeTypePresenterInput>, IChangeComputeTypePresenterOutput, IDialogView
    {
        [Builder.Object] private Label _currentComputeTypeLabel;
        [Builder.Object] private ListBox _computeTypeListBox;
        [Builder.Object] private Label _currentComputeType;
        [Builder.Object] private Label _message;

        /// <summary>
        /// Setting this also left-aligns the value label (Xalign 0), so the alignment is applied
        /// again on every update.
        /// </summary>
        public string CurrentComputeType
        {
            get => _currentComputeType.Text;
            set
            {
                _currentComputeType.Text = value;
                _currentComputeType.Xalign = 0;
            }
        }

        /// <summary>
        /// Supplied through IDialogView as the callback for the dialog's action button.
        /// </summary>
        public Action<DialogActionArgs> OnAction => ChangeComputeType;
        public string DialogTitle => LocalizedStrings.CHANGE_COMPUTE_TYPE_DIALOG_TITLE;
        public string ActionName => LocalizedStrings.UPDATE_BUTTON;
        public string CancelName => LocalizedStrings.CANCEL_BUTTON;

        public Action OnLanguageChanged => Localize;
        /// <summary>
        /// Assigned from outside through IDialogView; RowSelectedHandler invokes it without a null
        /// check, so it must be set before the user can pick a row.
        /// </summary>
        public Action<bool> EnabledAction { get; set; }

        /// <summary>
        /// The chained private constructor runs first and autoconnects the labels, so Localize can
        /// safely write to them here.
        /// </summary>
        public ChangeComputeTypeView() : this(new Builder("ChangeComputeTypeView.glade"))
        {
            Localize();
        }

        /// <summary>
        /// Options and list items are appended in the same order as rows are added to the list box,
        /// so a row's Index is also the index into both lists.
        /// </summary>
        private readonly List<ComputeTypeOption> _computeTypeOptions = new List<ComputeTypeOption>();
        private readonly List<ComputeTypeListItem> _computeTypeListItems = new List<ComputeTypeListItem>();

        /// <summary>
        /// The base view wraps the native handle of the Glade object named "ChangeComputeTypeView";
        /// Autoconnect then fills every [Builder.Object] field whose name matches an object id in
        /// the layout.
        /// </summary>
        private ChangeComputeTypeView(Builder builder) : base(builder.GetObject("ChangeComputeTypeView").Handle)
        {
            builder.Autoconnect(this);
        }

        private void Localize()
        {
            _currentComputeTypeLabel.Text = LocalizedStrings.CURRENT_COMPUTE_TYPE;
            _message.Text = LocalizedStrings.CHANGE_COMPUTE_TYPE_MESSAGE;
        }

        /// <summary>
        /// Written only by RowSelectedHandler.
        /// </summary>
        private ComputeTypeOption _selectedOption;

        private void ChangeComputeType(DialogActionArgs args)
        {
            Presenter.ChangeComputeType(_selectedOption.ToString());
        }

        public void CloseDialog()
        {
            Destroy();
        }

        public void SetComputeTypeList(List<string> computeTypeList, string currentComputeType)
        {
            // Assigned before the loop because each option's "selected" test reads
            // CurrentComputeType.
            CurrentComputeType = currentComputeType;
            // A radio button used only as a group anchor and never added to the list box; every
            // item's button joins its group, which makes the buttons mutually exclusive.
            var buttonGroup = new RadioButton("");
            computeTypeList.ForEach(i =>
            {
                // Compares the short form of each entry, so currentComputeType is expected in that
                // short form.
                var computeTypeSelected = Presenter.GetShortComputeType(i) == CurrentComputeType;
                var computeTypeOption = new ComputeTypeOption(i, 
                    Presenter.GetShortComputeType(i), 
                    Presenter.GetComputeTypeDescription(i), 
                    computeTypeSelected);
                _computeTypeOptions.Add(computeTypeOption);
                var computeTypeListItem = new ComputeTypeListItem(computeTypeOption);
                computeTypeListItem._radioButton.JoinGroup(buttonGroup);                
                computeTypeListItem._radioButton.Toggled += RadioButtonToggledHandler;
                _computeTypeListBox.Add(computeTypeListItem);
                _computeTypeListItems.Add(computeTypeListItem);
                if (computeTypeSelected)
                {
                    // ListBox.Add wraps the item in a ListBoxRow, so Parent is that row and is
                    // only available after Add.
                    _computeTypeListBox.SelectRow(computeTypeListItem.Parent as ListBoxRow);
                }
            });
            // Attached after the loop, so the initial pre-selection does not run
            // RowSelectedHandler, leaves _selectedOption unset and does not call EnabledAction.
            _computeTypeListBox.RowSelected += RowSelectedHandler;

        }

        /// <summary>
        /// With three rows and the current type on row 1, clicking row 2 picks option 2, whose
        /// Display differs, so EnabledAction(true); clicking row 1 again gives false. A null
        /// SelectedRow (selection cleared) is ignored.
        /// </summary>
        private void RowSelectedHandler(object sender, EventArgs args)
        {
            if (_computeTypeListBox.SelectedRow == null)
            {
                return;
            }
            var selected = _computeTypeListBox.SelectedRow.Index;
            _computeTypeListItems[selected].Select();
            _selectedOption = _computeTypeOptions[selected];
            EnabledAction.Invoke(_selectedOption.Display != CurrentComputeType);
        }

        /// <summary>
        /// A toggle in a radio group also fires for the button being switched off, so only the
        /// newly active one is handled. The cast assumes the button sits three levels below its
        /// ListBoxRow. The IsSelected check skips a redundant SelectRow when the row is already
        /// selected.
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
                _computeTypeListBox.SelectRow(row);
            }
        }

        public void ShowErrorWithoutRetry(string localizedMessage)
        {
            // The error dialog is parented to this view's top-level window, or to null when that
            // is not a Window.
            var closeDialog = new ConfirmationDialog(localizedMessage, LocalizedStrings.DIALOG_TITLE_ERROR, LocalizedStrings.OK_BUTTON);
            closeDialog.ShowDialog(Toplevel as Window);
        }

        public void ShowErrorWithRetry(string localizedMessage)
        {
        }
    }
}
