/*
 * Backs the smart-card PIN dialog's view, created from native code or a nib; both constructors
 * call an Initialize hook that does nothing beyond the dialog base class.
 */
using AppKit;
using Foundation;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI.Constant;

namespace WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase
{
    [Register("SmartCardPinView")]
    public class SmartCardPinView : BaseDialogView
    {
        public SmartCardPinView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public SmartCardPinView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        void Initialize()
        {
        }
    }
}
