/*
 * Builds, in code and without a nib, an error panel with a centred, read-only message label and a
 * navigation button at fixed positions inside the given frame. Both controls are exposed through
 * read-only properties, so callers set their own message and handle the button. The label and
 * button text set here are only defaults that callers replace.
 */
using AppKit;
using CoreGraphics;

namespace WorkSpacesClient.macOS.Util.Error
{
    public class GenericErrorView : NSView
    {
        private NSButton _navigateButton;
        private NSTextField _errorMessageLabel;

        // Permits us to explicitly define the contents
        public NSTextField ErrorMessageLabel
        {
            get { return _errorMessageLabel; }
        }

        public NSButton NavigateButton
        {
            get { return _navigateButton; }
        }

        /// <summary>
        /// Frame is set before Initialize runs, although the subviews use absolute coordinates and
        /// do not scale with it.
        /// </summary>
        public GenericErrorView(CGRect frame)
        {
            Frame = frame;
            Initialize();
        }

        public void Initialize()
        {
            // Button
            _navigateButton = new NSButton(new CGRect(new CGPoint(43, 123.00), new CGSize(265, 32)));
            // The button sits at a fixed origin of (43, 123) with a size of 265×32, whatever frame
            // the view has.
            this._navigateButton.Bordered = true;
            this._navigateButton.BezelStyle = NSBezelStyle.RoundRect;
            this._navigateButton.Title = "BACK TO REGISTRATION";
            AddSubview(this._navigateButton);

            // Error Message Label
            _errorMessageLabel = new NSTextField(new CGRect(new CGPoint(47, 299), new CGSize(265, 35)));
            // Borderless, transparent and non-editable, the field acts as a static centred label;
            // callers replace its text through ErrorMessageLabel.
            this._errorMessageLabel.Bordered = false;
            this._errorMessageLabel.DrawsBackground = false;
            this._errorMessageLabel.Editable = false;
            this._errorMessageLabel.Alignment = NSTextAlignment.Center;
            this._errorMessageLabel.StringValue = "HELLO";
            AddSubview(this._errorMessageLabel);
        }
    }
}
