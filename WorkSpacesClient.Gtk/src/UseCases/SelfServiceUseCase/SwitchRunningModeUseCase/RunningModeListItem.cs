/*
 * Builds one selectable row for a running-mode choice from a Glade layout. The public constructor
 * loads the layout through the private constructor, which wraps the layout's root widget and binds
 * the [UI] fields. It then fills the labels from the option it was given. Select activates the
 * row's radio button only when the button is not already active.
 */
using Gtk;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;
using UI = Gtk.Builder.ObjectAttribute;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase
{
    internal class RunningModeListItem : Widget
    {
        [UI] public RadioButton _radioButton = null;
        [UI] private Label _title = null;
        [UI] private Label _inUseLabel = null;
        [UI] private Label _description = null;

        private RunningModeOption _runningModeOption;

        
        public RunningModeListItem(RunningModeOption runningModeOption) : this(new Builder("RunningModeListItem.glade"))
        {
            _runningModeOption = runningModeOption;
            Localize();
        }

        public void Select()
        {
            if (!_radioButton.Active)
            {
                _radioButton.Activate();
            }
        }

        /// <summary>
        /// The builder has to exist before base() runs so the root widget's handle can be passed
        /// up. Autoconnect then fills the [UI] fields, which stay null until it runs, so Localize
        /// must come after this constructor.
        /// </summary>
        private RunningModeListItem(Builder builder) : base(builder.GetObject("RunningModeListItem").Handle)
        {
            builder.Autoconnect(this);
        }

        private void Localize()
        {
            // We don't want to show the label next to the radio circle. But is added in the glade file though. Need to make it blank
            _radioButton.Label = "";
            _title.Text = _runningModeOption.Display;
            _description.Text = _runningModeOption.Description;
            _inUseLabel.Text = LocalizedStrings.IN_USE;
            // The "in use" label stays hidden unless the option reports that it is in use.
            _inUseLabel.Visible = _runningModeOption.IsInUse;
        }
    }
}
