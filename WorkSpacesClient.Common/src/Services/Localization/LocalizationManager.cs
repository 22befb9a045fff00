/*
 * Resolves localized strings for the current locale by checking an optional downloaded resource
 * set before the resources bundled in the device's assets directory. The downloaded set is used
 * only when its directory exists and the remote configuration manager reports its version as newer
 * than the bundled one. It is rebuilt whenever the remote configuration event raises
 * LocalizationChanged. Setting Locale switches the culture used for every later lookup and raises
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using ResourceManager = System.Resources.ResourceManager;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.RemoteConfiguration;

namespace WorkSpacesClient.Common.Services.Localization
{
    public class LocalizationManager : ILocalizationManager, INotifyPropertyChanged
    {
        /// <summary>
        /// Base name of the resource files, looked up both in the assets directory and in the
        /// extended resource path.
        /// </summary>
        private const string ResourceName = "LocalizedResources";

        private const string DefaultLocale = "en-US";

        private CultureInfo _currentCulture;
        private string _locale;

        /// <summary>
        /// Fixed list offered to the user; GetAvailableLanguages further filters it by the cultures
        /// the runtime can construct.
        /// </summary>
        public static readonly IEnumerable<Language> SupportedLanguages = new List<Language>
        {
            new Language {Locale = "en-US", Name = "English", LocalizedName = "English"},
            new Language {Locale = "fr-FR", Name = "French", LocalizedName = "Français"},
            new Language {Locale = "es-ES", Name = "Spanish", LocalizedName = "Español"},
            new Language {Locale = "pt-BR", Name = "Portuguese", LocalizedName = "Português"},
            new Language {Locale = "de-DE", Name = "German", LocalizedName = "Deutsch"},
            new Language {Locale = "ko-KR", Name = "Korean", LocalizedName = "한국어"},
            new Language {Locale = "zh-CN", Name = "Chinese", LocalizedName = "中文"},
            new Language {Locale = "ja-JP", Name = "Japanese", LocalizedName = "日本語"}
        };

        private readonly ResourceManager _resourceManager;
        private readonly IDevice _device;
        private readonly IRemoteConfigurationManager _remoteConfiguration;

        /// <summary>
        /// Null whenever no usable downloaded resource set exists, and lookups then use only
        /// _resourceManager. The field is replaced, not modified, on each LocalizationChanged
        /// event.
        /// </summary>
        private ResourceManager _extendedResourceManager;
        private const RemoteConfigurationType LocaleType = RemoteConfigurationType.Locales;

        public LocalizationManager(IDevice device, IRemoteConfigurationManager remoteConfiguration, RemoteConfigurationEvent remoteConfigurationEvent)
        {
            _device = device;
            _remoteConfiguration = remoteConfiguration;

            _resourceManager = ResourceManager.CreateFileBasedResourceManager(ResourceName, device.AssetsDirectory, null);

            // This must follow the assignment of _remoteConfiguration, because
            // GetExtendedResourceManager reads paths and versions from it.
            _extendedResourceManager = GetExtendedResourceManager();

            // Lookups start in en-US whatever the device's culture; callers switch by setting
            // Locale.
            _currentCulture = new CultureInfo(DefaultLocale);
            _locale = DefaultLocale;
            remoteConfigurationEvent.LocalizationChanged += ConfigEvent_LocalizationChanged;
        }

        public string Locale
        {
            get => _locale;

            set
            {
                // A null value is ignored and the current locale is kept. A name the runtime
                // rejects falls back to en-US instead of throwing, so if en-US is already current,
                // no event fires.
                if (value == null) return;
                try
                {
                    CultureInfo.GetCultureInfo(value);
                }
                catch (CultureNotFoundException)
                {
                    value = DefaultLocale;
                }

                // Equal values return early, so PropertyChanged fires only on a real change.
                if (_locale == value) return;
                _locale = value;
                _currentCulture = CultureInfo.GetCultureInfo(_locale);

                // No property name is passed, so listeners receive a null PropertyName rather than
                // "Locale".
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Lazily yields each supported language whose culture the runtime can create, logging and
        /// skipping the rest. The check repeats on every enumeration.
        /// </summary>
        public IEnumerable<Language> GetAvailableLanguages()
        {
            foreach (var language in SupportedLanguages)
            {
                try
                {
                    CultureInfo.GetCultureInfo(language.Locale);
                }
                catch (CultureNotFoundException)
                {
                    Log.Debug($"Locale {language.Locale} is not supported");
                    continue;
                }
                yield return language;
            }
        }

        public string GetString(string id)
        {
            // A null id yields null without touching either resource manager.
            return id == null ? null : GetStringInternal(id);
        }

        private string GetStringInternal(string id)
        {
            string value = null;
            // Any exception from the extended lookup is swallowed, so the bundled value can still
            // be returned.
            try
            {
                value = _extendedResourceManager?.GetString(id, _currentCulture);
            }
            catch (Exception)
            {
                // catch ex - not found, continue lookup asset
            }
            // The bundled lookup runs on every call, even when the extended set already answered.
            // The extended value wins when it is non-null, and exceptions from this lookup are not
            // caught.
            string defaultValue = _resourceManager.GetString(id, _currentCulture);
            return value ?? defaultValue;
        }

        /// <summary>
        /// Same result as GetString, for index-style access.
        /// </summary>
        public string this[string key] => GetString(key);

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns null in three cases: the directory is missing or the extended version is -1; the
        /// extended version is not strictly newer than the bundled one; or creating the manager
        /// throws. For example, bundled 2.0 with extended 2.0 gives null, while extended 2.1 gives
        /// a manager over the extended path.
        /// </summary>
        private ResourceManager GetExtendedResourceManager()
        {
            string extendedResourcePath = _remoteConfiguration.GetExtendedResourcePath(RemoteConfigurationType.Locales);
            float bundledVersion = _remoteConfiguration.GetBaseResourceVersion(RemoteConfigurationType.Locales);
            float extendedVersion = _remoteConfiguration.GetExtendedResourceVersion(RemoteConfigurationType.Locales);

            if (!Directory.Exists(extendedResourcePath) || extendedVersion == -1)
            {
                Log.Info("Extended localization assets not present. Using only bundled resources");
                return null;
            }
            if (extendedVersion <= bundledVersion)
            {
                Log.Info($"Extended localization version: {extendedVersion} " +
                        $"is not newer than bundled version: {bundledVersion}. Using only bundled version");
                return null;
            }
            try
            {
                return ResourceManager.CreateFileBasedResourceManager(ResourceName, extendedResourcePath, null);
            }
            catch (Exception e)
            {
                Log.Warning($"Exception occured while trying to create extended resource manager: {e.Message}");
            }

            return null;
        }

        /// <summary>
        /// Rechecks current paths and versions. If the check now fails, the field becomes null and
        /// later lookups use bundled strings alone.
        /// </summary>
        private void ConfigEvent_LocalizationChanged(object sender, EventArgs args)
        {
            _extendedResourceManager = GetExtendedResourceManager();
        }
    }
}
