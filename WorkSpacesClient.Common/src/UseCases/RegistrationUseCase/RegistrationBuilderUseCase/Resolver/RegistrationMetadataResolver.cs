/*
 * Contract for resolvers: Validate claims an input format, and ResolveRegion maps a claimed input
 * to a region key.
 */
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public abstract class RegistrationMetadataResolver
    {                       
        public abstract Task<string> ResolveRegion(string registrationCode);
        public abstract bool Validate(string registrationCode);
    }
}
