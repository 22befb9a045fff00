/*
 * Drives the macOS SSO sign-in page. The presenter caches a sign-in URL and enables the launch
 * button, and a click opens that URL in the default browser rather than in an embedded web view.
 * Failures bring up a generic error view whose retry button calls back into the presenter. The
 * controller also clears and reads the shared system cookies and logs proxy settings. It builds a
 * client-update banner on demand and keeps the launch button stacked above it whenever the banner
 * is shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Runtime.InteropServices;
using AppKit;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Serilog;
using WebKit;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.Authenticate.Reauthenticate;
using WorkSpacesClient.Common.UseCases.Authenticate.SSOAuthentication;
using WorkSpacesClient.Common.UseCases.CoBrandingUseCase;
using WorkSpacesClient.Common.UseCases.CommonGateways.ApiGateway.CustomizationService;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.macOS.Infrastructure;
using WorkSpacesClient.macOS.UI;
using WorkSpacesClient.macOS.UI.Constant;
using WorkSpacesClient.macOS.Util;
using WorkSpacesClient.macOS.Util.Error;
using WorkSpacesClient.Common.Infrastructure;
using Color = System.Drawing.Color;
using Task = System.Threading.Tasks.Task;

namespace WorkSpacesClient.macOS.UseCases.Authenticate.SSOAuthentication;

[Register("SSOAuthenticationView")]
public class SSOAuthenticationView : NSView
{
    // Called when created from code or layout engine
    public SSOAuthenticationView(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public SSOAuthenticationView(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    // Shared initialization code
    void Initialize()
    {
    }
}

/// <summary>
/// Several output members only log or do nothing, since sign-in itself happens in the external
/// browser.
/// </summary>
[Register("SSOAuthenticationViewController")]
public class SSOAuthenticationViewController : BaseViewController<ISSOAuthenticationPresenterInput>, 
    IWKNavigationDelegate, 
    ISSOAuthenticationPresenterOutput
{
    [Outlet]
    private NSButton? ChangeRegistrationCodeButton { get; set; }
    
    [Outlet]
    private NSButton? SsoLaunchButton {get; set;}
    
    [Outlet]
    private NSText? SignInDescription { get; set; }
    
    /// <summary>
    /// Set by SetSignInUrl and read when the launch button is clicked.
    /// </summary>
    private SSOUrl? _cachedSsoUrl;
    /// <summary>
    /// Created on the first failure and then reused.
    /// </summary>
    private WorkSpacesClient.macOS.Util.Error.GenericErrorView? _errView;
    /// <summary>
    /// Supplies the product version shown in the update banner.
    /// </summary>
    private IDevice? _device;
    /// <summary>
    /// Stays null until the banner is first requested.
    /// </summary>
    private UpdateNotificationBannerViewController? bannerViewController;
    /// <summary>
    /// Release-notes link the banner shows next to the product version.
    /// </summary>
    private const string OSX_RELNOTES_LINK = "https://docs.example/workspaces/latest/userguide/osx-client.html#osx-release-notes";

    // Called when created from code or layout engine
    public SSOAuthenticationViewController(NativeHandle handle) : base(handle)
    {
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public SSOAuthenticationViewController(NSCoder coder) : base(coder)
    {
    }

    [Action("ChangeRegistrationCodeClicked:")]
    void ChangeRegistrationCodeClicked(NSButton sender)
    {
        Presenter?.SelectRegistrationCode();
    }
    
    [Action("LaunchSsoAuthUrl:")]
    void LaunchSsoAuthUrl(NSButton sender)
    {
        // Use the normal browser to save time in implementing broker app.
        var url = _cachedSsoUrl?.Url;
        // Opens the cached URL with the system's default handler, so SetSignInUrl must have run
        // before the click for there to be a URL.
        NSWorkspace.SharedWorkspace.OpenUrl(new NSUrl(url));
    }

    /// <summary>
    /// Shared by first load and language changes, so both show text in the current language.
    /// </summary>
    private void SetStrings()
    {
        SsoLaunchButton.Title = LocalizedStrings.SSO_CONTINUE_SIGN_IN_BUTTON;
        SignInDescription.Value = LocalizedStrings.SSO_SIGN_IN_DESCRIPTION;
    }
    
    public SSOAuthenticationViewController() : base("SSOAuthenticationView", NSBundle.MainBundle)
    {
    }

    public override void AwakeFromNib()
    {
        base.AwakeFromNib();
        // Sign-in stays blocked until the presenter calls UncloakPage.
        SsoLaunchButton.Enabled = false;
        SetStrings();
    }

    public void SetSignInUrl(SSOUrl ssoInitiateUrl)
    {
        _cachedSsoUrl = ssoInitiateUrl;
    }
    
    private void ReleaseDesignerOutlets() {
        ChangeRegistrationCodeButton?.Dispose();
        SsoLaunchButton?.Dispose();
        SignInDescription?.Dispose();
    }

    public new SSOAuthenticationView View => (SSOAuthenticationView) base.View;

    public override void ViewDidLoad()
    {
        base.ViewDidLoad();
        Log.Debug("SSO authenticate page ViewDidLoad finished");
    }
    
    public override void ViewDidLayout()
    {
        base.ViewDidLayout();
    }

    public void UncloakPage()
    {
        SsoLaunchButton.Enabled = true;
    }

    public void AuthFailed(string errorMessage)
    {
        ShowErrorView(errorMessage);
    }

    /// <summary>
    /// Hides the registration-code link, then on the first failure builds the error view at a fixed
    /// frame, origin 22,85 and size 330 by 500. Later calls reuse that view and leave its first
    /// message in place.
    /// </summary>
    private void ShowErrorView(string errorMessage)
    {
        ChangeRegistrationCodeButton.Hidden = true;
        
        if (_errView == null)
        {
           _errView = new GenericErrorView(new CGRect(new CGPoint(22, 85), new CGSize(330, 500)));
           _errView.NavigateButton.Target = this;
           // This selector name must match the Export name on Retry so the button reaches that
           // method.
           _errView.NavigateButton.Action = new ObjCRuntime.Selector("Retry");
           _errView.ErrorMessageLabel.StringValue = errorMessage;
           _errView.NavigateButton.Title = LocalizedStrings.RETRY;
           View.AddSubview(_errView);
        }
    }
    
    [Export("Retry")]
    private void Retry()
    {
        Log.Debug("Retry event received.");
        Presenter?.Retry();
    }

    public void SetCobrandingAssets(PlatformWsAssetsDto platformWsAssets, ClientBrandingDto cobrandingDto, string legalTextViewer)
    {
        Log.Debug("Co-branding assets are not supported in this view");
    }

    /// <summary>
    /// Timeouts are not shown here; the presenter is asked to move to its timeout error page.
    /// </summary>
    public void ShowTimeOutError()
    {
        Log.Warning("Time out during SSO authentication process.");
        Presenter?.NavigateToPageLoadedTimeOutErrorPage();
    }

    public void LanguageChanged(object sender, EventArgs args)
    {
        Log.Debug("Language change event received.");
        // Restyles the link with the link color and default font size, then refreshes the other
        // labels.
        ChangeRegistrationCodeButton.AttributedTitle = UIHelper.GetAttributedTitle(LocalizedStrings.CHANGE_REGISTRATION_CODE,
            Style.LINK_TEXT_COLOR, Style.DEFAULT_FONT_SIZE);
        SetStrings();
    }
    
    /// <summary>
    /// Removes every cookie in the shared store, not only those for one site.
    /// </summary>
    private static void DeleteAllCookies()
    {
        NSHttpCookieStorage sharedStorage = NSHttpCookieStorage.SharedStorage;
        
        Log.Information("Clearing cookies for all urls.");

        foreach (NSHttpCookie cookie in sharedStorage.Cookies)
        {
            sharedStorage.DeleteCookie(cookie);
        }
    }
    
    public void DeleteCookies()
    {
        Log.Debug("For Sso view, deleting cookie for the specific log in url is insufficient.");
        
        DeleteAllCookies();
    }
    
    /// <summary>
    /// Only logs the settings, or notes that they are null; nothing here applies them.
    /// </summary>
    public void SetProxy(ProxySettings proxySettings)
    {
        if (proxySettings != null)
        {
            Log.Information("received proxy address: {@address}:{@port}", proxySettings.ProxyAddress, proxySettings.ProxyPort);
        }
        else
        {
            Log.Information("received null proxy settings, continue");
        }
    }
   
    /// <summary>
    /// Converts the shared cookies lazily: the store is read when enumeration starts, and only name
    /// and value are copied, so domain, path and expiry are dropped.
    /// </summary>
    public IEnumerable<System.Net.Cookie> Cookies
    {
        get
        {
            var cookies = NSHttpCookieStorage.SharedStorage.Cookies;

            foreach (NSHttpCookie cookie in cookies)
            {
                yield return new System.Net.Cookie
                {
                    Name = cookie.Name,
                    Value = cookie.Value
                };
            }
        }
    }
    
    public void CleanAuthResources()
    {
    }

    public void BringToFront()
    {
        return;
    }

    internal void setDevice(IDevice device)
    {
        _device = device;
    }
    
    /// <summary>
    /// Captures the page width before the banner is added, pins the banner to the top and both
    /// sides, starts it hidden and fixes the page to that width. The launch button and then the
    /// other subviews are added again above the banner, so the banner sits at the back.
    /// </summary>
    private void SetUpUpdateBanner()
    {
        NFloat width = View.Frame.Width;
        
        // Initialize the banner view controller
        bannerViewController = new UpdateNotificationBannerViewController();
        bannerViewController.OnClose += HandleBannerClose; 
        
        AddChildViewController(bannerViewController);
        View.AddSubview(bannerViewController.View, NSWindowOrderingMode.Below, null);
        
        bannerViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
        NSLayoutConstraint.ActivateConstraints(new NSLayoutConstraint[]
        {
            bannerViewController.View.TopAnchor.ConstraintEqualTo(View.TopAnchor),
            bannerViewController.View.LeadingAnchor.ConstraintEqualTo(View.LeadingAnchor),
            bannerViewController.View.TrailingAnchor.ConstraintEqualTo(View.TrailingAnchor),
        });

        // Initially hide the banner
        bannerViewController.View.Hidden = true;
        View.WidthAnchor.ConstraintEqualTo(width).Active = true;

        // Re-add SsoLaunchButton after banner setup
        if (SsoLaunchButton != null)
        {
            SsoLaunchButton.Hidden = false;
            if (SsoLaunchButton.Superview != null)
            {
                SsoLaunchButton.RemoveFromSuperview();
            }
            View.AddSubview(SsoLaunchButton);
            
                        SsoLaunchButton.Activated -= (sender, e) => LaunchSsoAuthUrl((NSButton)sender);
            // Wires clicks on the re-added button to the same launch action.
            SsoLaunchButton.Activated += (sender, e) => LaunchSsoAuthUrl(SsoLaunchButton);
        }
        
        // Re-add all other views to ensure the correct z-order
        foreach (var subview in View.Subviews)
        {
            if (subview != bannerViewController.View)
            {
                View.AddSubview(subview, NSWindowOrderingMode.Above, null);
            }
        }
    }
    
    // Add a method to handle banner close event
    private void HandleBannerClose()
    {
        SetClientUpdateBannerVisibility(false);
    }
    
    /// <summary>
    /// For example, show true with no banner yet builds the banner, fills it with the device
    /// version or Unknown, then animates it visible over 0.3 seconds. Show false with no banner
    /// returns at once. Errors are logged and reported as a metric rather than thrown.
    /// </summary>
    public void SetClientUpdateBannerVisibility(bool show)
    {
        try
        {
            if (!show && bannerViewController == null)
            {
                return;
            }
            
            if (show)
            {
                if (bannerViewController == null)
                {
                    SetUpUpdateBanner();
                }
                
                if (bannerViewController != null)
                {
                    bannerViewController.ShowBanner(_device?.ProductVersion ?? "Unknown", OSX_RELNOTES_LINK);
                }
                else
                {
                    Log.Error("Failed to create banner view controller");
                    Metric.Emit(Operation.SSOPageUpdateBannerVisibility, MetricResult.Error);
                    return;
                }
            }
            
            // Make sure we have a valid view controller and view
            if (bannerViewController?.View == null)
            {
                Log.Error("Banner view controller or its view is null, cannot proceed with animation");
                Metric.Emit(Operation.SSOPageUpdateBannerVisibility, MetricResult.Error);
                return;
            }
            
            NSAnimationContext.RunAnimation(context =>
            {
                context.Duration = 0.3;
                context.TimingFunction = CAMediaTimingFunction.FromName(CAMediaTimingFunction.EaseInEaseOut);
                
                bannerViewController.View.Hidden = !show;
                
                // After toggle banner visibilty, ensure SsoLaunchButton is visible
                if (SsoLaunchButton != null)
                {
                    SsoLaunchButton.Hidden = false;
                    if (SsoLaunchButton.Superview != null)
                    {
                        SsoLaunchButton.RemoveFromSuperview();
                    }
                    View.AddSubview(SsoLaunchButton);
                }
                
                // Applies pending layout so the constraint and visibility changes take effect
                // within this animation.
                View.LayoutSubtreeIfNeeded();
            });
        }
        catch (Exception ex)
        {
            Log.Error($"Error in SetClientUpdateBannerVisibility: {ex.Message}", ex);
            Metric.Emit(Operation.SSOPageUpdateBannerVisibility, MetricResult.Error);
        }
    }
}
