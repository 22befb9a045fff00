using Android.Content;
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.ExternalSettingsUseCase;

namespace WorkSpacesClient.Droid.UseCases.ExternalSettingsUseCase
{
    /// <summary>
    /// Stores settings in Android shared preferences, one file per namespace.
    /// </summary>
    public class DroidExternalSettingsGateway : IExternalSettingsGateway
    {
        private readonly Context _context;
        public static readonly string STORED_VERSION = "storedversion";
        public static readonly string DEVICE_ID = "deviceid";
        public static readonly string ScreenResolutionKey = "screenresolutionindex";
        public static readonly string SCROLL_DIRECTION_KEY = "scrolldirectionindex";
        public static readonly string L3_LOGGING_KEY = "l3";

        public const int MouseNativeScrollDirectionIndex = 0;
        public const int MouseInvertedScrollDirectionIndex = 1;

        public DroidExternalSettingsGateway(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Reads the data from the external setting with the given namespace and key and returns
        /// a default value if the data is not found.
        /// </summary>
        /// <typeparam name="T">The type of the value to return.</typeparam>
        /// <param name="settingsNamespace">The external setting namespace.</param>
        /// <param name="key">The key to be read.</param>
        /// <param name="defaultValue">The value to return in case the key is not found.</param>
        /// <returns>The value found in the external settings or the default value if not found.</returns>
        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T defaultValue)
        {
            string defaultsDomain = GetDefaultsDomain(settingsNamespace);

            ISharedPreferences sharedPreferences = _context.GetSharedPreferences(defaultsDomain, FileCreationMode.Private);
            // The key is checked first because the untyped read returns type-specific fallbacks
            // (-1, false, null) that cannot be told apart from stored values.
            if (!sharedPreferences.Contains(key))
            {
                return defaultValue;
            }
            return ReadExternalSetting<T>(settingsNamespace, key);
        }

        /// <summary>
        /// Reads the data from the external setting for the given namespace and key.
        /// </summary>
        /// <typeparam name="T">The type of the value expected to read.</typeparam>
        /// <param name="settingsNamespace">The setting namespace.</param>
        /// <param name="key">The key to be read.</param>
        /// <returns>The value found.</returns>
        public T ReadExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key)
        {
            string defaultsDomain = GetDefaultsDomain(settingsNamespace);

            ISharedPreferences sharedPreferences = _context.GetSharedPreferences(defaultsDomain, FileCreationMode.Private);
            object result = null;

            if (typeof(T) == typeof(string))
            {
                result = sharedPreferences.GetString(key, null);
            }
            else if (typeof(T) == typeof(int))
            {
                result = sharedPreferences.GetInt(key, -1);
            }
            else if (typeof(T) == typeof(bool))
            {
                result = sharedPreferences.GetBoolean(key, false);
            }
            else if (typeof(T) == typeof(long))
            {
                result = sharedPreferences.GetLong(key, -1);
            }
            else if (typeof(T) == typeof(float))
            {
                result = sharedPreferences.GetFloat(key, -1);
            }
            else if (typeof(T) == typeof(ICollection<string>))
            {
                return (T)(object)sharedPreferences.GetStringSet(key, null);
            }
            // Unsupported types leave result null; ChangeType then returns null for reference
            // types but throws for value types.
            return (T)Convert.ChangeType(result, typeof(T));
        }

        /// <summary>
        /// Writes the data into external settings with the given namespace and key.
        /// </summary>
        /// <typeparam name="T">The type of the value to be saved.</typeparam>
        /// <param name="settingsNamespace">The setting namespace.</param>
        /// <param name="key">The key of the settings to be saved.</param>
        /// <param name="data">The value to be saved.</param>
        public void WriteExternalSetting<T>(ExternalSettingsNamespace settingsNamespace, string key, T data)
        {
            string defaultsDomain = GetDefaultsDomain(settingsNamespace);
            ISharedPreferences sharedPreferences = _context.GetSharedPreferences(defaultsDomain, FileCreationMode.Private);
            ISharedPreferencesEditor editor = sharedPreferences.Edit();
            if (typeof(T) == typeof(string))
            {
                editor.PutString(key, (string)Convert.ChangeType(data, typeof(string)));
            }
            else if (typeof(T) == typeof(int))
            {
                editor.PutInt(key, (int)Convert.ChangeType(data, typeof(int)));
            }
            else if (typeof(T) == typeof(bool))
            {
                editor.PutBoolean(key, (bool)Convert.ChangeType(data, typeof(bool)));
            }
            else if (typeof(T) == typeof(long))
            {
                editor.PutLong(key, (long)Convert.ChangeType(data, typeof(long)));
            } 
            else if (typeof(T) == typeof(float))
            {
                editor.PutFloat(key, (float)Convert.ChangeType(data, typeof(float)));
            }
            else if (typeof(T) == typeof(ICollection<string>))
            {
                editor.PutStringSet(key, (ICollection<string>)(object)data);
            }
            // Apply writes asynchronously, so a read straight after sees the in-memory value, but
            // the disk write may not be finished yet.
            editor.Apply();
        }

        /// <summary>
        /// Only Defaults maps to a preferences file, "skylight"; other namespaces give null.
        /// </summary>
        private string GetDefaultsDomain(ExternalSettingsNamespace settingsNamespace)
        {
            if (settingsNamespace == ExternalSettingsNamespace.Defaults)
            {
                return "skylight";
            }
            else
            {
                return null;
            }
        }
    }
}
