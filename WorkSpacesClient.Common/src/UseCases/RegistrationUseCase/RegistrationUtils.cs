using System.Collections.Generic;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase
{
    /// <summary>
    /// Class controlling RegistrationUtils
    /// </summary>
    public class RegistrationUtils
    {
        /// <summary>
        /// Method to ShouldShowAliasInfoMsg
        /// If at least one registration code has customize registration description then show inline info message
        /// </summary>
        public static bool ShouldShowAliasInfoMsg(List<RegistrationPersistenceDto> listOfRegDtos)
        {
            // A single entry with a non-empty custom description is enough; a null list throws, an
            // empty one returns false.
            RegistrationPersistenceDto? result = listOfRegDtos.Find((rc) => rc.CustomDescription != null
                            && !rc.CustomDescription.Equals(System.String.Empty));
            // Comparing to null assumes RegistrationPersistenceDto is a reference type; for a
            // struct, Find would return a default value instead.
            return result != null;
        }
    }
}
