/*
 * Declares the native view and view controller for the reconnect page, registered by name so the
 * layout file can bind them. The controller adds only a status text outlet to the shared
 * transition-page base and the reconnect presenter output contract.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.Reconnect;
using WorkSpacesClient.macOS.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.macOS.UseCases.ReconnectUseCase;

[Register("ReconnectView")]
public class ReconnectView : NSView
{
    // Called when created from code or layout engine
    public ReconnectView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public ReconnectView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // Shared initialization code
    void Initialize()
    {
    }
}

[Register("ReconnectViewController")]
public class ReconnectViewController : BaseTrasitionPageController<IReconnectPresenterInput>, IReconnectPresenterOutput
{
    [Outlet]
    NSTextField StatusText { get; set; } = default!;

    /// <summary>
    /// Disposes the status outlet once and sets it to null, so repeated calls skip it.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (StatusText != null)
        {
            StatusText.Dispose();
            StatusText = null!;
        }
    }
}
