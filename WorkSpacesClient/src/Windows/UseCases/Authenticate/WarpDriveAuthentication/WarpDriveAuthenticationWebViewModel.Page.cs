using System.Threading.Tasks;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.WarpDriveAuthentication
{
    /// <summary>
    /// The part of the view model that the web page calls back: the page load it starts, each
    /// finished load, and the messages the page's scripts post.
    /// </summary>
    public partial class WarpDriveAuthenticationWebViewModel
    {
        private async Task BeginPage()
        {
            LoadingWarpDrive = true;
            _view?.Navigate(_loginUri);
            await Task.CompletedTask.ConfigureAwait(true);
        }

        public async Task PageLoadedAsync()
        {
            await RefreshCookies().ConfigureAwait(true);
        }

        public void JavaScriptMessageReceived(string message)
        {
            Presenter?.HandleJSCallback(message);
        }
    }
}
