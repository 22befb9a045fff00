/*
 * Moves key settings between KeySettings and the shared settings interactor. GetSettings builds a
 * fresh snapshot from that interactor's current properties. SaveSettings writes the submitted
 * values into the user settings object and persists it.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.UseCases.KeySettingsUseCase
{
    public class KeySettingsInteractor : IKeySettingsInteractor
    {
        readonly ISettingsInteractor _settingsInteractor;
        public KeySettingsInteractor(ISettingsInteractor settingsInteractor)
        {
            ThrowIf.Argument.IsNull(settingsInteractor, nameof(settingsInteractor));
            _settingsInteractor = settingsInteractor;
        }

        /// <summary>
        /// A new object is built on each call, so callers can change it without affecting the
        /// stored settings.
        /// </summary>
        public KeySettings GetSettings()
        {
            return new KeySettings
            {
                CmdToCtrlEnabled = _settingsInteractor.CmdToCtrlEnabled,
                RightClickShortcutEnabled = _settingsInteractor.RightClickShortcutEnabled,
                OptionToAltEnabled = _settingsInteractor.OptionToAltEnabled,
                IsDefault = _settingsInteractor.IsKeySettingsDefault
            };
        }

        public async Task SaveSettings(KeySettings newSettings)
        {
            ThrowIf.Argument.IsNull(newSettings, nameof(newSettings));

            // The full user settings object is loaded and only the key fields are changed, so
            // every other setting is saved back as it was read.
            var us = _settingsInteractor.GetUserSettings();
            us.CmdToCtrlEnabled = newSettings.CmdToCtrlEnabled;
            us.RightClickShortcutEnabled = newSettings.RightClickShortcutEnabled;
            us.OptionToAltEnabled = newSettings.OptionToAltEnabled;
            // newSettings.IsDefault is ignored here: any explicit save marks the key settings as
            // no longer default.
            us.IsKeySettingsDefault = false;
            await _settingsInteractor.SaveSettings(us).ConfigureAwait(false);
        }
    }
}
