/*
 * Declares the native view and view controller for the reauthentication page. Both are registered
 * with the Objective-C runtime by name so the layout file can bind them. The controller has one
 * outlet, a status text field, and gets its page behavior from the shared transition-page base
 * class.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.macOS.UseCases.BaseTransitionPageUseCase;

namespace WorkSpacesClient.macOS.UseCases.Authenticate.Reauthenticate;

[Register("ReauthenticateView")]
public class ReauthenticateView : NSView
{
    // Called when created from code or layout engine
    public ReauthenticateView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public ReauthenticateView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // Shared initialization code
    void Initialize()
    {
        
    }
}

[Register("ReauthenticateViewController")]
public class ReauthenticateViewController: BaseTrasitionPageController<IReauthenticatePresenterInput>, IReauthenticatePresenterOutput
{
    [Outlet]
    NSTextField StatusTextField { get; set; } = default!;

    /// <summary>
    /// Disposes the status field and sets it to null, so a second call finds null and does nothing.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (StatusTextField != null)
        {
            StatusTextField.Dispose();
            StatusTextField = null!;
        }
    }
}
