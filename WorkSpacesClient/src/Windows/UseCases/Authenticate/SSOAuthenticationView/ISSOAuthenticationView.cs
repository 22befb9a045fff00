using System;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.SSOAuthenticationView
{
    /// <summary>
    /// The SSO sign-in page as its view model sees it.
    /// </summary>
    public interface ISSOAuthenticationView : IDisposable
    {
        void BringToFront();
    }
}
