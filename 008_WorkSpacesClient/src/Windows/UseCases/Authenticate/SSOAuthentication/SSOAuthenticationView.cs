using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthenticationView;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication
{
    /// <summary>
    /// The SSO sign-in page: the sign-in itself runs in the system browser, so the page only
    /// hands itself to its view model and comes to the front when the sign-in returns.
    /// </summary>
    public class SSOAuthenticationView : UserControl, ISSOAuthenticationView
    {
        public SSOAuthenticationView()
        {
            DataContextChanged += (sender, args) => (args.NewValue as SSOAuthenticationViewModel)?.SetView(this);
        }

        public void BringToFront()
        {
            Dispatcher.Invoke(() =>
            {
                var window = Window.GetWindow(this);
                if (window == null)
                {
                    return;
                }
                if (window.WindowState == WindowState.Minimized)
                {
                    window.WindowState = WindowState.Normal;
                }
                window.Activate();
            });
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
