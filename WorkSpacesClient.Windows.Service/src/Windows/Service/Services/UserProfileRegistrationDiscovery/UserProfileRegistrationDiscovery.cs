/*
 * Finds a saved registration code, plus the matching user settings, by scanning the subfolders of
 * a users directory and reading a JSON registration list from a fixed folder inside each one.
 * DiscoverLatestRegistrationCodeAsync drives the scan: it pulls profile paths lazily from
 * EnumerateUserProfiles, asks TryReadRegistrationFromProfileAsync for each, stamps each hit with
 * the registration file's last-write time in UTC, and keeps the newest. The per-profile reader
 * catches its own failures and returns a null pair, so one unreadable or malformed profile does
 * not stop the scan. User settings are read only after a usable registration is found, and a
 * settings failure leaves settings null without dropping the registration. The only instance state
 * is the users directory, fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;

/// <summary>
/// Service for discovering registration codes from user profile locations.
/// Registrations are read from user profile directories under AppData\Local\Amazon Web Services\Amazon WorkSpaces\
/// This service scans all user profiles to find the most recently updated registration.
/// </summary>
public class UserProfileRegistrationDiscovery : IUserProfileRegistrationDiscovery
{
    private const string WORKSPACES_APPDATA_PATH = @"AppData\Local\Amazon Web Services\Amazon WorkSpaces";
    private const string REGISTRATION_FILE_NAME = "RegistrationList.json";
    private const string USER_SETTINGS_FILE_NAME = "UserSettings.json";
    /// <summary>
    /// Root whose immediate subfolders are treated as profiles; the constructor guarantees it is
    /// not null.
    /// </summary>
    private readonly string _usersDirectory;

    // System profile names to exclude when enumerating user profiles
    private static readonly HashSet<string> SystemProfiles = new(StringComparer.OrdinalIgnoreCase)
    {
        "Public",
        "Default",
        "Default User",
        "All Users"
    };

    /// <summary>
    /// Initializes a new instance of <see cref="UserProfileRegistrationDiscovery"/>.
    /// </summary>
    public UserProfileRegistrationDiscovery()
        : this(GetDefaultUsersDirectory())
    {
    }

    /// <summary>
    /// Initializes a new instance of <see cref="UserProfileRegistrationDiscovery"/> with a custom users directory.
    /// </summary>
    /// <param name="usersDirectory">Custom users directory path.</param>
    public UserProfileRegistrationDiscovery(string usersDirectory)
    {
        // Only null is rejected; an empty string is accepted, and because Directory.Exists returns
        // false for it, enumeration then yields nothing.
        _usersDirectory = usersDirectory ?? throw new ArgumentNullException(nameof(usersDirectory));
    }

    private static string GetDefaultUsersDirectory()
    {
        // Get the system drive (typically C:)
        var systemDrive = Environment.GetEnvironmentVariable("SystemDrive");
        // An unset or empty variable falls through to the fixed path; a value such as "C:\" is
        // trimmed to "C:" and rebuilt, so it still yields "C:\Users" rather than a doubled
        // separator.
        if (!string.IsNullOrEmpty(systemDrive))
        {
            // SystemDrive is normally "C:" with no separator; a root separator is appended before
            // combining, giving "C:\Users".
            return Path.Combine(systemDrive.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, "Users");
        }

        // Fallback to standard Windows location
        return @"C:\Users";
    }

    /// <inheritdoc />
    public async Task<(RegistrationCodePersistenceEntity? registration, UserSettingsPersistenceDto? userSettings)> DiscoverLatestRegistrationCodeAsync()
    {
        Log.Debug("Starting registration code discovery from user profiles");

        // Each entry pairs a registration with its file timestamp so the newest can be chosen
        // after all profiles are read.
        var candidates = new List<(RegistrationCodePersistenceEntity registration, DateTime modifiedTime, string userProfilePath, UserSettingsPersistenceDto? userSettings)>();

        foreach (var profilePath in EnumerateUserProfiles())
        {
            try
            {
                // The reader handles its own errors, so this catch mainly guards the timestamp
                // lookup and anything thrown while the lazy enumeration advances.
                var (registration, userSettings) = await TryReadRegistrationFromProfileAsync(profilePath);

                if (registration != null)
                {
                    var registrationFilePath = GetRegistrationFilePath(profilePath);
                    // Ranking uses the file system's modification time, not any date stored in the
                    // JSON.
                    var modifiedTime = File.GetLastWriteTimeUtc(registrationFilePath);

                    candidates.Add((registration, modifiedTime, profilePath, userSettings));
                    Log.Debug("Found registration in user profile, modified: {0}", modifiedTime);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("Error processing user profile: {0}", ex.Message);
                // Continue to next user
            }
        }

        if (candidates.Count == 0)
        {
            Log.Info("No registration codes found in any user profile");
            return (null, null);
        }

        // Select the most recently updated registration
        var best = candidates.OrderByDescending(c => c.modifiedTime).First();

        // OrderByDescending is a stable sort, so on equal timestamps the profile enumerated first
        // wins.
        Log.Info("Selected registration from user profile (modified: {0})", best.modifiedTime);
        return (best.registration, best.userSettings);
    }

    /// <inheritdoc />
    public IEnumerable<string> EnumerateUserProfiles()
    {
        Log.Debug("Enumerating user profiles");

        // As an iterator, none of these checks run until the caller starts enumerating.
        if (!Directory.Exists(_usersDirectory))
        {
            Log.Warning("Users directory does not exist");
            yield break;
        }

        string[] directories;
        try
        {
            // The listing is fetched in full here because C# does not allow yield return inside a
            // try block that has a catch; a failure ends enumeration with nothing yielded.
            directories = Directory.GetDirectories(_usersDirectory);
        }
        catch (Exception ex)
        {
            Log.Error("Failed to enumerate users directory: {0}", ex.Message);
            yield break;
        }

        foreach (var dir in directories)
        {
            // For "C:\Users\Public" this gives "Public", matched case-insensitively, so "public"
            // is skipped too; any name not in the set is yielded.
            var profileName = Path.GetFileName(dir);

            // Skip system profiles
            if (SystemProfiles.Contains(profileName))
            {
                continue;
            }

            yield return dir;
        }
    }

    /// <inheritdoc />
    public async Task<(RegistrationCodePersistenceEntity? registration, UserSettingsPersistenceDto? userSettings)> TryReadRegistrationFromProfileAsync(string userProfilePath)
    {
        // Null or empty input returns the null pair without logging.
        if (string.IsNullOrEmpty(userProfilePath))
        {
            return (null, null);
        }

        var registrationFilePath = GetRegistrationFilePath(userProfilePath);
        if (!File.Exists(registrationFilePath))
        {
            Log.Debug("Registration file not found in user profile");
            return (null, null);
        }

        try
        {
            var jsonContent = await File.ReadAllTextAsync(registrationFilePath);
            if (string.IsNullOrWhiteSpace(jsonContent))
            {
                Log.Debug("Registration file is empty");
                return (null, null);
            }

            // The file must hold a JSON array; the literal null deserializes to null and is
            // handled below, while an object or other shape throws and lands in the general catch.
            var entities = JsonConvert.DeserializeObject<List<RegistrationCodePersistenceEntity>>(jsonContent);
            if (entities == null || entities.Count == 0)
            {
                Log.Debug("No registrations in file");
                return (null, null);
            }

            // Return the first registration
            var registration = entities[0];
            // Only the first entry is considered, so if it lacks a code the profile counts as
            // having none even when later entries have codes.
            if (string.IsNullOrEmpty(registration.RegistrationCode))
            {
                Log.Debug("Registration code is empty");
                return (null, null);
            }

            // Only the region key is logged, never the code itself.
            Log.Debug("Successfully read registration: RegionKey={0}", registration.RegionKey);

            // Also try to read user settings from the same profile
            var userSettings = await TryReadUserSettingsFromProfileAsync(userProfilePath);

            return (registration, userSettings);
        }
        catch (UnauthorizedAccessException ex)
        {
            // Access and I/O problems log at Debug, malformed JSON at Warning; the specific
            // catches must stay ahead of the general one.
            Log.Debug("Access denied reading registration: {0}", ex.Message);
            return (null, null);
        }
        catch (IOException ex)
        {
            Log.Debug("I/O error reading registration: {0}", ex.Message);
            return (null, null);
        }
        catch (JsonReaderException ex)
        {
            Log.Warning("Invalid JSON in registration file: {0}", ex.Message);
            return (null, null);
        }
        catch (Exception ex)
        {
            Log.Warning("Unexpected error reading registration: {0}", ex.Message);
            return (null, null);
        }
    }

    /// <summary>
    /// Returns null for a missing, blank, unreadable or malformed settings file, logging any
    /// exception at Debug; JSON null gives a null entity and so a null result.
    /// </summary>
    private async Task<UserSettingsPersistenceDto?> TryReadUserSettingsFromProfileAsync(string userProfilePath)
    {
        var settingsFilePath = GetUserSettingsFilePath(userProfilePath);
        if (!File.Exists(settingsFilePath))
        {
            return null;
        }

        try
        {
            var jsonContent = await File.ReadAllTextAsync(settingsFilePath);
            if (string.IsNullOrWhiteSpace(jsonContent))
            {
                return null;
            }

            var entity = JsonConvert.DeserializeObject<UserSettingsPersistenceEntity>(jsonContent);
            return entity?.GetDto();
        }
        catch (Exception ex)
        {
            Log.Debug("Error reading user settings: {0}", ex.Message);
            return null;
        }
    }

    private static string GetRegistrationFilePath(string userProfilePath)
    {
        return Path.Combine(userProfilePath, WORKSPACES_APPDATA_PATH, REGISTRATION_FILE_NAME);
    }

    private static string GetUserSettingsFilePath(string userProfilePath)
    {
        // The settings file sits in the same folder as the registration list, so both are read
        // from one profile.
        return Path.Combine(userProfilePath, WORKSPACES_APPDATA_PATH, USER_SETTINGS_FILE_NAME);
    }
}
