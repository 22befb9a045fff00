/*
 * Wraps one row cell loaded from a Glade file and exposes its description, region code and "in
 * use" labels as plain string and visibility properties, so a caller can fill a row and then fetch
 * the root widget through GetCell. Construction loads the builder, binds the marked fields, and
 * then sets the in-use text to the localized default string.
 */
using System;
using Gtk;

namespace WorkSpacesClient.Gtk.UseCases.RegistrationManagementUseCase
{
	internal class RegistrationManagementTableCellView : Widget
	{
		#region Gtk View
		[Builder.Object] private Widget _RegistrationManagementTableCellView;
		[Builder.Object] private Label _CustomDescriptionLabel;
		[Builder.Object] private Label _RegionCodeLabel;
		[Builder.Object] private Label _InUseLabel;
		#endregion

		public string CustomDescriptionLabel
		{
			get => _CustomDescriptionLabel.Text;
			set => this._CustomDescriptionLabel.Text = value;
		}
		public string RegionCodeLabel
		{
			get => _RegionCodeLabel.Text;
			set => this._RegionCodeLabel.Text = value;
		}
        public Boolean InUseLabelVisible
        {
            get => this._InUseLabel.Visible;
            // NoShowAll is set to the opposite of the visibility so that a later ShowAll on a
            // parent container does not reveal the label after it was hidden.
            set { this._InUseLabel.Visible = value; this._InUseLabel.NoShowAll = !value; }
        }
        public string InUseLabel
        {
			get => this._InUseLabel.Text;
			set => this._InUseLabel.Text = value;
		}
        public Widget GetCell() { return this._RegistrationManagementTableCellView; }

		public RegistrationManagementTableCellView() : this(new Builder("RegistrationManagementTableCellView.glade"))
		{
			Localize();
		}

		private void Localize()
		{
			InUseLabel = Common.Services.Localization.LocalizedStrings.DEFAULT;
		}

		private RegistrationManagementTableCellView(Builder builder) : base(builder.GetObject("_RegistrationManagementTableCellView").Handle)
		{
			builder.Autoconnect(this);
		}

		public static RegistrationManagementTableCellView Create()
		{
			return new RegistrationManagementTableCellView();
		}
	}
}
