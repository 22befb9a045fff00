using AppKit;
using CoreGraphics;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;

namespace WorkSpacesClient.macOS.UseCases.BaseTransitionPageUseCase
{
    /// <summary>
    /// A page shown while the client works between two steps: a title the presenter sets.
    /// </summary>
    public class BaseTrasitionPageController<TPresenterInput> : BaseViewController<TPresenterInput>
        where TPresenterInput : class, IPresenterInputBase
    {
        public NSTextField TitleLabel { get; private set; }

        public override void LoadView()
        {
            View = new NSView(new CGRect(0, 0, 360, 480));
            TitleLabel = UIHelper.CreateLabel(View, "", 240);
        }

        public void SetTitle(string title)
        {
            _ = View;
            TitleLabel.StringValue = title ?? "";
        }
    }
}
