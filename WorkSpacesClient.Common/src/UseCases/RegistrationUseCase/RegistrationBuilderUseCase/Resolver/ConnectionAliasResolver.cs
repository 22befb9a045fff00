/*
 * Abstract base that groups platform-specific connection-alias resolvers under one injectable
 * type.
 */
namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver
{
    public abstract class ConnectionAliasResolver : RegistrationMetadataResolver
    {
        protected ConnectionAliasResolver()
        {            
        }
    }
}
