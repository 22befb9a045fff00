/*
 * Holds a settable Locale, lists the available languages, looks up strings by id and raises
 * PropertyChanged for observers.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WorkSpacesClient.Common.Services.Localization
{
    public interface ILocalizationManager
    {
        string Locale { get; set; }
        IEnumerable<Language> GetAvailableLanguages();
        string GetString(string id);
        event PropertyChangedEventHandler PropertyChanged;
    }
}
