using AppKit;
using Foundation;
using ObjCRuntime;

namespace WorkSpacesClient.macOS.Infrastructure
{
    /// <summary>
    /// The view of a dialog window.
    /// </summary>
    public class BaseDialogView : NSView
    {
        public BaseDialogView() { }

        public BaseDialogView(NativeHandle handle) : base(handle) { }

        public BaseDialogView(NSCoder coder) : base(coder) { }
    }
}
