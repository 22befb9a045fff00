/*
 * Joins a Java locale's language and country with a hyphen, e.g. "en" and "US" give "en-US".
 */
using Java.Util;

namespace WorkSpacesClient.Droid.Util
{
  public class LocaleUtils
  {
    public static string GetLanguageCountryString(Locale locale)
    {
      return locale.Language + "-" + locale.Country;
    }
  }
}
