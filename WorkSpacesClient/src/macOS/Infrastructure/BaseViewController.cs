/*
 * Base for page view controllers. It keeps the presenter that the router assigns through
 * SetPresenter and exposes it only to subclasses, which forward the user's actions to it.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.macOS.Infrastructure
{
    /// <summary>
    /// A page's view controller: it holds the presenter it sends the user's actions to.
    /// </summary>
    public class BaseViewController<TPresenterInput> : NSViewController
        where TPresenterInput : class, IPresenterInputBase
    {
        protected TPresenterInput Presenter { get; private set; }

        public BaseViewController() { }

        public BaseViewController(NativeHandle handle) : base(handle) { }

        public BaseViewController(NSCoder coder) : base(coder) { }

        public BaseViewController(string nibName, NSBundle bundle) : base(nibName, bundle) { }

        /// <summary>
        /// An override must call this base method, or Presenter stays null.
        /// </summary>
        public virtual void SetPresenter(TPresenterInput presenter)
        {
            Presenter = presenter;
        }
    }
}
