/*
 * Declares one async check of whether a registration's remote settings allow remember-me.
 */
using System;
using System.Threading.Tasks;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.SettingUseCase
{
  public interface ISettingGateway
  {
    /// <summary>
    /// SettingGateway returns true when the settings cannot be fetched or read.
    /// </summary>
    Task<Boolean> IsRememberMeEnabledRemotelyAsync(RegistrationPersistenceDto currentRegistration);
  }
}
