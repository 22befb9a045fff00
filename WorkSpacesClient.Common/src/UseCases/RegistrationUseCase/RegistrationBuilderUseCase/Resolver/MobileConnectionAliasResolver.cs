/*
 * Connection-alias resolver for platforms without alias support: Validate always returns false, so
 * the builder never selects it, and ResolveRegion throws NotSupportedException.
 */
using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public class MobileConnectionAliasResolver : ConnectionAliasResolver
    {   
        public override Task<string> ResolveRegion(string registrationCode)
        {
            throw new NotSupportedException();
        }

         public override bool Validate(string registrationCode)
        {
            return false;
        }
    }
}
