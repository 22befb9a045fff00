using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Windows.Service.Services.UserProfileRegistrationDiscovery;

/// <summary>
/// Service for discovering user registration codes and settings from user profile locations.
/// </summary>
public interface IUserProfileRegistrationDiscovery
{
    /// <summary>
    /// Discovers the most recent registration code from any user profile on the machine.
    /// Enumerates all non-system user profiles and finds the most recently updated registration.
    /// </summary>
    /// <returns>The most recent registration code and user settings found, or null tuple if none found.</returns>
    Task<(RegistrationCodePersistenceEntity? registration, UserSettingsPersistenceDto? userSettings)> DiscoverLatestRegistrationCodeAsync();

    /// <summary>
    /// Enumerates all non-system user profiles on the machine.
    /// </summary>
    /// <returns>Enumerable of full paths to user profile directories.</returns>
    IEnumerable<string> EnumerateUserProfiles();

    /// <summary>
    /// Attempts to read registration data from a specific user profile path.
    /// </summary>
    /// <param name="userProfilePath">Full path to the user profile directory.</param>
    /// <returns>The registration code and user settings if found, null tuple otherwise.</returns>
    Task<(RegistrationCodePersistenceEntity? registration, UserSettingsPersistenceDto? userSettings)> TryReadRegistrationFromProfileAsync(string userProfilePath);
}
