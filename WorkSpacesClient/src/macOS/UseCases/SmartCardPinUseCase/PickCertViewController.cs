/*
 * Shows a pop-up list of certificate names and hands the chosen name back to the caller through a
 * TaskCompletionSource. The caller must call SetCertNames and SetCertNamePromise before the view
 * appears, because ViewWillAppear fills the pop-up from the stored array. Submitting resolves the
 * promise with the selected title and clears it, then closes the window. Dismissing the view while
 * a promise is still held cancels that promise instead, so an awaiting caller sees either a name
 * or a cancellation.
 */
using System.Threading.Tasks;
using AppKit;
using Foundation;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.SmartCardPinUseCase;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;

namespace WorkSpacesClient.macOS.UseCases.SmartCardPinUseCase
{
	[Register("PickCertViewController")]
	public class PickCertViewController : BaseViewController<ISmartCardPinPresenterInput>, ISmartCardPinPresenterOutput
    {
	    private TaskCompletionSource<string> _certNamePromise;
        private string[] _certNames;

        #region Overrides
	    public override string Title => "Choose certificate";
	    #endregion
	    
	    #region Constructors
        public PickCertViewController(ObjCRuntime.NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public PickCertViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public PickCertViewController() : base("PickCertView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
           
        }
       #endregion

       public override void ViewWillAppear()
       {
           base.ViewWillAppear();

           // Clearing first keeps the list from gaining duplicate entries each time the view
           // reappears.
           CertPicker.RemoveAllItems();

           // _certNames must already be set, since iterating a null array throws.
           foreach (var certName in _certNames)
           {
               var item = new NSMenuItem
               {
                   Title = certName,
                   AttributedTitle = new NSAttributedString(certName)
               };

               CertPicker.Menu.AddItem(item);
               
           }
       }
       
       public override void ViewWillDisappear()
       {
           base.ViewWillDisappear();

           // Cancels only a promise still held, meaning the dialog was closed without submitting.
           _certNamePromise?.SetCanceled();
       }

       public void SetCertNamePromise(TaskCompletionSource<string> certNamePromise)
       {
           _certNamePromise = certNamePromise;
       }

       public void SetCertNames(string[] names)
       {
           _certNames = names;
       }
       
       [Action("OnSubmitClick:")]
       private void OnSubmitClick(NSButton sender)
       {
           // The selected item's Title is one of the names added in ViewWillAppear, so that name
           // becomes the awaited result.
           _certNamePromise?.SetResult(CertPicker.SelectedItem.Title);
           // Clearing the field stops the disappear handler from cancelling a task that already
           // has a result, which TaskCompletionSource rejects with an exception.
           _certNamePromise = null;

           View.Window.Close();
       }
       
       public new PickCertView View => (PickCertView)base.View;
       
       public void SetCobrandingAssets(PlatformWsAssetsDto assetDto, ClientBrandingDto dto, string legalTextViewer)
       {
       }

       [Outlet]
       NSPopUpButton CertPicker { get; set; }

       void ReleaseDesignerOutlets()
       {
           if (CertPicker != null)
           {
               CertPicker.Dispose();
               CertPicker = null;
           }
       }
    }
}
