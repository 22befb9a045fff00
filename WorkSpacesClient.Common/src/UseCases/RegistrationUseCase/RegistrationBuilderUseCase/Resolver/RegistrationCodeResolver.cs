/*
 * Recognizes registration codes of the form prefix+suffix, where the suffix is exactly six
 * uppercase letters or digits. The text before the plus sign is returned as the region key.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public class RegistrationCodeResolver : RegistrationMetadataResolver
    {   
        private readonly Regex _regCodeRegex = new Regex("^[A-Z0-9]{6}$");
        public override async Task<string> ResolveRegion(string registrationCode)
        {
            // Re-validating here means the code can be called directly without the builder having
            // checked the format first.
            if (!Validate(registrationCode))
            {
                throw new WorkspacesClientException(ErrorCode.RegCodeFormatInvalid);
            }

            // Validate has guaranteed exactly two parts, so ABC+DEF123 yields ABC.
            var regCodeParts = registrationCode.Split(new[] { "+" }, StringSplitOptions.None);            
            return regCodeParts[0];
        }

        public override bool Validate(string registrationCode)
        {
            var regCodeParts = registrationCode.Split(new[] { "+" }, StringSplitOptions.None);

            // A code with no plus sign, or with more than one, fails here; lowercase suffixes such
            // as abc123 fail the final pattern.
            if (regCodeParts.Length != 2)
            {
                Log.Error("Registraion Code does not split into two parts");
                return false;
            }
            if (string.IsNullOrWhiteSpace(regCodeParts[1]))
            {
                Log.Error("Registration suffix is null or empty");
                return false;
            }
            return _regCodeRegex.Match(regCodeParts[1]).Success;
        }
    }
}
