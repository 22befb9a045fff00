/*
 * Reads and writes the high-DPI streaming flag through the shared settings interactor. GetSettings
 * wraps the current flag in a new StreamingSettings, and SaveSettings loads the full user
 * settings, changes only that flag and saves them back, so other settings stay as stored.
 */
using System.Threading.Tasks;
using static WorkSpacesClient.Common.Entity.Regions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.StreamingSettingsUseCase
{
    public class StreamingSettingsInteractor
    {
        private readonly ISettingsInteractor _settingsInteractor;
        public StreamingSettingsInteractor(ISettingsInteractor settingsInteractor)
        {
            _settingsInteractor = settingsInteractor;
        }

        public StreamingSettings GetSettings()
        {
            // A new object each call, which the presenter compares by Equals against the edited
            // settings to detect a change.
            return new StreamingSettings
            {
                IsHighDpiMode = _settingsInteractor.IsHighDpiStreamingMode
            };
        }

        public async Task SaveSettings(StreamingSettings newSettings)
        {
            // A null settings object would throw on the next line.
            var settings = _settingsInteractor.GetUserSettings();

            settings.IsHighDpiStreamingMode = newSettings.IsHighDpiMode;
            await _settingsInteractor.SaveSettings(settings).ConfigureAwait(false);
        }
    }
}
