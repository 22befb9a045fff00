/*
 * A WPF control that shows a health-check message in an embedded WebView2 and sends links out to
 * the system browser. When the DataContext changes, the control registers itself with its
 * HealthCheckViewModel, which supplies the message text and the stylesheet endpoint.
 * InitializeAsync must finish before any navigation, because the WebView2 core and both link
 * handlers only exist after it. SetMessagingText wraps the message in a generated HTML page. Any
 * navigation other than about:blank or data: URLs, and any new-window request, is handed to
 * OpenExternalLink, which only launches addresses beginning with http.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Web.WebView2.Core;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using WorkSpacesClient.Windows.Infrastructure;
using WorkSpacesClient.Windows.UI.WebControl;
using WorkSpacesClient.WindowsCommon.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.HealthCheckUseCase;

public partial class HealthCheckPopupItem : UserControl, IDisposable, IHealthCheckPopUpItem
{
    /// <summary>
    /// Yields null when the DataContext is not a HealthCheckViewModel, and callers use it without a
    /// null check.
    /// </summary>
    private HealthCheckViewModel ViewModel => DataContext as HealthCheckViewModel;
    
    public HealthCheckPopupItem()
    {
        InitializeComponent();
    }

    public async Task InitializeAsync(ProxySettings proxySettings, string appDataFolder)
    {
        // ConfigureAwait(true) resumes on the UI thread, and CoreWebView2 is only available once
        // this call completes, so the handlers are attached afterwards.
        await TextViewer.InitializeAsync(proxySettings, appDataFolder).ConfigureAwait(true);
        TextViewer.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
        TextViewer.CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
    }

    public void HealthCheckPopUpView_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Gives the view model a reference to this control so it can call back into its methods.
        ViewModel.SetView(this);
    }

    /// <summary>
    /// Links that would open a new window go to the system browser instead, and the new WebView
    /// window is cancelled.
    /// </summary>
    private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
    {
        var uri = e.Uri?.Trim();
        if (!string.IsNullOrEmpty(uri))
        {
            OpenExternalLink(e.Uri);
            // Marking the request handled with no replacement window stops WebView2 from opening
            // its own window. Blank URIs keep the default behaviour.
            e.Handled = true;
        }
    }

    private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
    {
        var uri = e.Uri?.Trim();
        if (!string.IsNullOrEmpty(uri) && IsExternalUrl(uri))
        {
            OpenExternalLink(uri);
            // Cancelling keeps the control on its current page while the link opens outside.
            e.Cancel = true;
        }
    }

    private static bool IsExternalUrl(string url)
    {
        return !string.IsNullOrEmpty(url)
               && !string.Equals(url, "about:blank", StringComparison.OrdinalIgnoreCase)
               && !url.StartsWith("data:", StringComparison.OrdinalIgnoreCase);
    }
    
    private static void OpenExternalLink(string url)
    {
        // Every https address also starts with "http", so the first test decides the result. A URL
        // such as "mailto:x" is logged and dropped.
        if (!url.StartsWith("http", StringComparison.InvariantCultureIgnoreCase) && !url.StartsWith("https", StringComparison.InvariantCultureIgnoreCase))
        {
            Log.Warning("Invalid url: " + url + " to open as external link");
            return;
        }
        WindowsDevice.ExecuteUrl(url);
    }

    public void hideGridPanels()
    {
        if (HealthCheckViewModel.IsStreaming)
        {
            // Invoke runs the collapse on the UI thread and waits for it, so this method can be
            // called from another thread.
            Dispatcher.Invoke(() =>
            {
                InternetGridPanel.Visibility = Visibility.Collapsed;
                TcpGridPanel.Visibility = Visibility.Collapsed;
                UDPGridPanel.Visibility = Visibility.Collapsed;
                RoundTripGridPanel.Visibility = Visibility.Collapsed;
                WorkSpacesGridPanel.Visibility = Visibility.Collapsed;
            });
        }
    }
    
    void IDisposable.Dispose()
    {
        this.TextViewer.Dispose();
        // After disposal any further call that touches TextViewer dereferences null.
        this.TextViewer = null;
    }

    public void SetMessagingText()
    {
        string messagingText = ViewModel.MessagingDescription;
        // Only the panel's visibility depends on the text. The page below is still generated when
        // the text is empty.
        if (string.IsNullOrEmpty(messagingText))
        {
            MessagePanel.Visibility = Visibility.Collapsed;
        }
        else
        {
            MessagePanel.Visibility = Visibility.Visible;
        }

        string textViewerEndpoint = ViewModel.TextViewerEndpoint;
        string css = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}messagingTxtStyles.css", textViewerEndpoint);
        string alignmentClassName = "BottomAlign";
        // The message is placed verbatim inside nested Main, BottomAlign and MessagingText divs
        // for the stylesheet to style. The context menu and text selection are disabled.
        var htmlData = string.Format(System.Globalization.CultureInfo.InvariantCulture, "<html><head><meta charset='UTF-8'><link href='{0}' rel='stylesheet' type='text/css'></head><body oncontextmenu=\"return false\"><div class='Main'><div class='{1}'><div class='{2}' style='user-select:none;-webkit-user-select:none;'>{3}</div></div></div></div></body></html>", css, alignmentClassName, "MessagingText", messagingText);
        TextViewer.NavigateToString(htmlData);
    }
}
