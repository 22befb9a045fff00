/*
 * Describes one browser by name, path and version, and derives its type from the name. Null inputs
 * become empty strings and all three values are trimmed, so these properties are never null.
 */
using System;

using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser
{
    /// <summary>
    /// Provides name, version and path of a browser
    /// </summary>
    public class BrowserInfo
    {
        private const string CHROME_BROWSER_NAME = "chrome";
        private const string FIREFOX_BROWSER_NAME = "firefox";
        private const string EDGE_BROWSER_NAME = "edge";
#pragma warning disable CA1065 // This is not visible to external developers - internal represent Workspaces client own browser
        public const string WEBVIEW2_BROWSER_NAME = "webview2";
#pragma warning restore CA1065

        public BrowserInfo(string name, string path, string version)
        {
            Name = (name ?? "").Trim();
            Path = (path ?? "").Trim();
            Version = (version ?? "").Trim();
            // The type comes from the trimmed name, e.g. " Chrome.exe " becomes "Chrome.exe",
            // which maps to Chrome.
            Type = ExtractBrowserType(Name);
        }

        public string Name { get; }
        public string Path { get; }
        public string Version { get; }
        public BrowserType? Type { get; }
        /// <summary>
        /// True only when the name contains webview2 and none of the earlier checks matched.
        /// </summary>
        public bool IsEmbed => Type == BrowserType.Embed;

        /// <summary>
        /// Extract browser type from the provided name, the name could be the real executable name
        /// under the provided path
        /// </summary>
        /// <param name="name">usually the executable name, it could be any name</param>
        private static BrowserType? ExtractBrowserType(string name)
        {
            // The checks run in this order and the first hit wins, so a name such as "edge-chrome"
            // is typed Chrome; a name that matches none of them gives a null Type.
            if (Contains(name, CHROME_BROWSER_NAME))
            {
                return BrowserType.Chrome;
            }
            else if (Contains(name, FIREFOX_BROWSER_NAME))
            {
                return BrowserType.Firefox;
            }
            else if (Contains(name, EDGE_BROWSER_NAME))
            {
                return BrowserType.Edge;
            }
            else if (Contains(name, WEBVIEW2_BROWSER_NAME))
            {
                return BrowserType.Embed;
            }

            return null;
        }

        private static bool Contains(string name, string browserName)
        {
            // Substring match that ignores case, so "FIREFOX.EXE" matches "firefox"; an empty name
            // matches none of the browser names.
            return name.Contains(browserName, StringComparison.InvariantCultureIgnoreCase);
        }

        public override string ToString()
        {
            return $"(Name: {Name}, Type: {Type}, Version: {Version}, Path: {Path})";
        }
    }
}
