/*
 * Shows one compute type option as a row with a radio button, a title, a description and an "in
 * use" label, all filled from the option passed to the constructor. Localize copies the option's
 * texts into the labels and shows the in-use label only when the option is in use; it can be
 * called again to refresh the text after a language change. Select activates the radio button only
 * if it is not already active.
 */
using Gtk;
using System;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase;

namespace WorkSpacesClient.Gtk.UseCases.SelfServiceUseCase.ChangeComputeTypeUseCase
{
    class ComputeTypeListItem : Widget
    {
        #region Gtk View
        [Builder.Object] public RadioButton _radioButton;
        [Builder.Object] private Label _title;
        [Builder.Object] private Label _inUseLabel;
        [Builder.Object] private Label _description;
        #endregion

        private ComputeTypeOption _computeTypeOption;

        public ComputeTypeListItem(ComputeTypeOption computeTypeOption) : this(new Builder("ComputeTypeListItem.glade"))
        {
            _computeTypeOption = computeTypeOption;
            Localize();
        }

        private ComputeTypeListItem(Builder builder) : base(builder.GetObject("ComputeTypeListItem").Handle)
        {
            builder.Autoconnect(this);
        }

        public void Select()
        {
            if (!_radioButton.Active)
            {
                _radioButton.Activate();
            }
        }

        public void Localize()
        {
            _radioButton.Label = "";
            _title.Text = _computeTypeOption.Display;
            _description.Text = _computeTypeOption.Description;
            _inUseLabel.Text = Common.Services.Localization.LocalizedStrings.IN_USE;
            _inUseLabel.Visible = _computeTypeOption.IsInUse;
        }
    }
}
