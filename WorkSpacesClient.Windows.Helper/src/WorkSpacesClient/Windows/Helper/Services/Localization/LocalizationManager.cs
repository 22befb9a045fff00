/*
 * Minimal ILocalizationManager for the helper. It performs no translation, and all members except
 * GetString throw NotSupportedException.
 */
using System.ComponentModel;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Windows.Helper.Services.Localization
{
    public class LocalizationManager : ILocalizationManager
    {
        public IEnumerable<Language> GetAvailableLanguages()
        {
            throw new NotSupportedException();
        }

        public string GetString(string id)
        {
            // Identity lookup: a string ID comes back unchanged, so localized text shows as its
            // key.
            return id;
        }

        public string Locale
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Declared to satisfy the interface. This class never raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
