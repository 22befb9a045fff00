/*
 * Converts between eight underscore locale codes, such as "ja_JP", and English language names,
 * such as "Japanese", in both directions. Each method is a case-sensitive switch and the two
 * tables are exact inverses, so "es_MX" maps to "Spanish" and back to "es_MX".
 */
namespace WorkSpacesClient.Common.Constants
{
    public static class LanguageNames
    {
        public static string GetLanguageNameByFontName(string FontName)
        {
            // Starts empty so that any unlisted code, null, or a hyphenated form such as "en-US"
            // returns "" instead of throwing.
            var LanguageName = "";
            switch (FontName)
            {
                case "en_US":
                    LanguageName = "English";
                    break;

                case "ja_JP":
                    LanguageName = "Japanese";
                    break;

                case "de_DE":
                    LanguageName = "German";
                    break;

                case "fr_FR":
                    LanguageName = "French";
                    break;

                case "es_MX":
                    LanguageName = "Spanish";
                    break;

                case "ko_KR":
                    LanguageName = "Korean";
                    break;

                case "pt_BR":
                    LanguageName = "Portuguese";
                    break;

                case "zh_CN":
                    LanguageName = "Chinese";
                    break;
            }
            return LanguageName;
        }

        public static string GetFontNameByLanguageName(string LanguageName)
        {
            // Same fallback: an unlisted or differently cased name, such as "english", returns "".
            var FontName = "";
            switch (LanguageName)
            {
                case "English":
                    FontName = "en_US";
                    break;

                case "Japanese":
                    FontName = "ja_JP";
                    break;

                case "German":
                    FontName = "de_DE";
                    break;

                case "French":
                    FontName = "fr_FR";
                    break;

                case "Spanish":
                    FontName = "es_MX";
                    break;

                case "Korean":
                    FontName = "ko_KR";
                    break;

                case "Portuguese":
                    FontName = "pt_BR";
                    break;

                case "Chinese":
                    FontName = "zh_CN";
                    break;
            }
            return FontName;
        }
    }
}
