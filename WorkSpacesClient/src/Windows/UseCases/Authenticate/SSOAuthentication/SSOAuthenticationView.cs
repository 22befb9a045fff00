using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthenticationView;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthentication
{
    /// <summary>
    /// The SSO sign-in page: the sign-in itself runs in the system browser, so the page only
    /// offers to open it (once the address is known), to change the registration code and, after
    /// a failure, to retry; it hands itself to its view model and comes to the front when the
    /// sign-in returns.
    /// </summary>
    public class SSOAuthenticationView : UserControl, ISSOAuthenticationView
    {
        public SSOAuthenticationView()
        {
            var signIn = new Button();
            signIn.SetBinding(ContentProperty, nameof(SSOAuthenticationViewModel.SignInButtonText));
            signIn.SetBinding(Button.CommandProperty, nameof(SSOAuthenticationViewModel.SignInCommand));
            signIn.SetBinding(IsEnabledProperty, nameof(SSOAuthenticationViewModel.SSOVisible));
            var changeCode = new Button();
            changeCode.SetBinding(ContentProperty, nameof(SSOAuthenticationViewModel.ChangeRegistrationCodeText));
            changeCode.SetBinding(Button.CommandProperty, nameof(SSOAuthenticationViewModel.SelectRegistrationCodeCommand));
            var error = new TextBlock { TextWrapping = TextWrapping.Wrap };
            error.SetBinding(TextBlock.TextProperty, nameof(SSOAuthenticationViewModel.ErrorMessage));
            var retry = new Button { Content = LocalizedStrings.RETRY };
            retry.SetBinding(Button.CommandProperty, nameof(SSOAuthenticationViewModel.RetryCommand));
            var errorPage = new StackPanel { Children = { error, retry } };
            errorPage.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(SSOAuthenticationViewModel.ShowErrorPage)) { Converter = new BooleanToVisibilityConverter() });
            Content = new StackPanel { Children = { signIn, changeCode, errorPage } };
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
