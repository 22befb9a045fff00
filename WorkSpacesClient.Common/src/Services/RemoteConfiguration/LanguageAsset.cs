/*
 * Immutable pairing of a locale name with the path of its asset, set once by the constructor.
 */
namespace WorkSpacesClient.Common.Services.RemoteConfiguration
{
    public class LanguageAsset
    {
        public string Locale { get; }
        public string Path { get; }
        public LanguageAsset(string locale, string path)
        {
            Locale = locale;
            Path = path;
        }
    }
}
