/*
 * Launches add-in URIs in a given or default browser and reports which browsers are installed;
 * Launch takes a list of available browsers of the same type that GetAvailableBrowsers returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser
{
    public interface IBrowser
    {
        Task<RunningBrowserInfo> Launch(BrowserType? browserType, List<BrowserInfo> availableBrowsers,
                                        string addInId, System.Uri uri, bool newWindow);

        string GetProcessName(BrowserType? browserType);

        BrowserType? GetDefaultBrowser();

        List<BrowserInfo> GetAvailableBrowsers();

        bool TryGetEmbeddedBrowserVersion(out string version);
    }
}
