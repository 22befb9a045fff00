/*
 * Backs the certificate-picker dialog's view, which the picker controller loads from its nib; it
 * adds nothing to the dialog base class, and both native constructors only run an empty Initialize
 * hook.
 */
using AppKit;
using Foundation;
using WorkSpacesClient.macOS.Infrastructure;

namespace WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase
{
	[Register("PickCertView")]
	public class PickCertView : BaseDialogView
	{
        #region Constructors
        public PickCertView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PickCertView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
           
        }
        #endregion

        void ReleaseDesignerOutlets()
        {
        }
    }
}
