using System;
using AppKit;
using CoreGraphics;

#nullable disable

namespace WorkSpacesClient.macOS.InSession.Webauthn
{
    /// <summary>
    /// Custom NSTextFieldCell with vertically centered text to use in the WebAuthn account picker view.
    /// </summary>
    public class CenterTextFieldCell : NSTextFieldCell
    {
        /// <summary>
        /// Fixed height of the text band in points; rows shorter than this give a negative y and
        /// the text overflows upward.
        /// </summary>
        nfloat textSize = 22;

        public override CGRect DrawingRectForBounds(CGRect cgRect)
        {
            // vertically centered
            var centeredContent = new CGRect(0, (cgRect.Size.Height-textSize)/2, cgRect.Size.Width, textSize);

            return base.DrawingRectForBounds(centeredContent);
        }
    }
}
