/*
 * Acts as a pass-through localizer: every requested string id comes back unchanged as its display
 * text.
 */
namespace WorkSpacesClient.Windows.Service.Services.Localization
{
    using System.ComponentModel;

    using WorkSpacesClient.Common.Services.Localization;

    public partial class LocalizationManager : ILocalizationManager
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        public string GetString(string id)
        {
            // No lookup happens, so unknown ids also come back as given.
            return id;
        }
    }
}
