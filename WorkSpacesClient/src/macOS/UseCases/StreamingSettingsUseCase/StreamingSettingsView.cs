/*
 * Backs the streaming-settings window's view, created from native code or a nib; it is a plain
 * NSView whose constructors call an empty Initialize method.
 */
using Foundation;
using AppKit;
using WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase;
using WorkSpacesClient.macOS.UI;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.UI.Constant;


namespace WorkSpacesClient.macOS.UseCases.StreamingSettingsUseCase
{
	[Register("StreamingSettingsView")]
	public class StreamingSettingsView : NSView
    {
        public StreamingSettingsView(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public StreamingSettingsView(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
    }
}
