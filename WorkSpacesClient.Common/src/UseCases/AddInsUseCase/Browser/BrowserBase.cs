/*
 * Base for platform browser launchers. Subclasses supply the installed browser list, process
 * names, the default browser, the embedded browser version lookup and the launch itself, while
 * Launch does the shared selection. A caller gets the list from GetAvailableBrowsers, picks a
 * type, and passes both back to Launch. Launch takes the first list entry of that type and hands
 * it to LaunchBrowser.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser
{
    /// <summary>
    /// In case of extending this class make sure your implementation is thread safe
    /// </summary>
    public abstract class BrowserBase : IBrowser
    {
        protected BrowserBase()
        {
        }

        public abstract string GetProcessName(BrowserType? browserType);

        protected abstract List<BrowserInfo> GetInstalledBrowsers();

        protected abstract Task<RunningBrowserInfo> LaunchBrowser(
            BrowserInfo browserInfo,
            string addInId,
            System.Uri uri,
            bool newWindow
        );

        public async Task<RunningBrowserInfo> Launch(
            BrowserType? browserType,
            List<BrowserInfo> availableBrowsers,
            string addInId,
            System.Uri uri,
            bool newWindow)
        {
            // An empty list returns null before any type lookup is tried.
            if (!availableBrowsers.Any())
            {
                Log.Debug("No browser is available to launch");
                return null;
            }

            // A null browserType is handled like a type missing from the list: both log at debug
            // level and return null, with no fallback to another browser.
            var selectedBrowser = browserType != null ? FindBrowser(browserType.Value, availableBrowsers) : null;
            if (selectedBrowser == null)
            {
                Log.Debug($"{browserType} not found in available browsers");
                return null;
            }

            var launchedBrowser = await LaunchBrowser(selectedBrowser, addInId, uri, newWindow).ConfigureAwait(false);
            // A null result from the subclass is returned as is, without the info log.
            if (launchedBrowser != null)
            {
                Log.Info($"Browser {launchedBrowser.Name} with version:{launchedBrowser.Version} " + 
                    $"and winId:{launchedBrowser.WinId}) launched");
            }
            return launchedBrowser;
        }

        public List<BrowserInfo> GetAvailableBrowsers()
        {
            return GetInstalledBrowsers();
        }

        /// <summary>
        /// Returns the first match in list order, so with two Chrome entries the earlier one wins;
        /// returns null when nothing matches.
        /// </summary>
        private static BrowserInfo FindBrowser(BrowserType browserType, IEnumerable<BrowserInfo> availableBrowsers)
        {
            BrowserInfo foundBrowser = null;
            foreach (var browser in availableBrowsers)
            {
                if (browser.Type == browserType)
                {
                    foundBrowser = browser;
                    break;
                }
            }
            return foundBrowser;
        }

        public abstract BrowserType? GetDefaultBrowser();

        public abstract bool TryGetEmbeddedBrowserVersion( out string version );
    }
}
