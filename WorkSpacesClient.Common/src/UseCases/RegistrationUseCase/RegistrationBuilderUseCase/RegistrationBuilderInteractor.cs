/*
 * Turns a user-entered string into RegistrationData. It picks the first resolver whose Validate
 * accepts the string, asks that resolver for a region key, and maps the key through Regions.All.
 * Connection aliases are tried before registration codes. Blank input, a string no resolver
 * accepts and an unknown region key all raise WorkspacesClientException with RegCodeFormatInvalid.
 */
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase.Resolver;

namespace WorkSpacesClient.Common.UseCases.RegistrationUseCase.RegistrationBuilderUseCase
{
    public class RegistrationBuilderInteractor : IRegistrationBuilderInteractor
    {   
        /// <summary>
        /// Both fields use the base type so either one can be assigned to the shared resolver
        /// variable below, while the constructor still requires the concrete alias and code
        /// resolvers.
        /// </summary>
        private readonly RegistrationMetadataResolver _connectionAliasResolver;
        private readonly RegistrationMetadataResolver _regCodeResolver;

        public RegistrationBuilderInteractor(ConnectionAliasResolver connectionAliasResolver, RegistrationCodeResolver regCodeResolver)
        {
            _connectionAliasResolver = connectionAliasResolver;
            _regCodeResolver = regCodeResolver;
        }

        public async Task<RegistrationData> BuildRegistrationData(string registrationCode)
        {
            if (string.IsNullOrWhiteSpace(registrationCode))
            {
                Log.Error("Registration Code is null");
                throw new WorkspacesClientException(ErrorCode.RegCodeFormatInvalid);
            }

            // Trimming comes before validation because both resolvers match anchored patterns, so
            // a trailing space would fail the domain-name check and the six-character suffix check
            // alike.
            registrationCode = registrationCode.Trim();
            Log.Info("Resolving region for: " + registrationCode);
            RegistrationType registrationType;
            RegistrationMetadataResolver resolver;
            
            //Check connection alias first
            if (_connectionAliasResolver.Validate(registrationCode))
            {   
                // Only aliases are lowercased, so RegistrationData holds a case-normalized alias,
                // while a registration code keeps the exact casing that passed validation.
                registrationCode = registrationCode.ToLower();
                resolver = _connectionAliasResolver;
                registrationType = RegistrationType.ConnectionAlias;
            }
            else if(_regCodeResolver.Validate(registrationCode))
            {
                resolver = _regCodeResolver;
                registrationType = RegistrationType.RegistrationCode;
            }
            else
            {
                Log.Error("Registration code does not match pattern");
                throw new WorkspacesClientException(ErrorCode.RegCodeFormatInvalid);
            }
            
            try
            {   
                
                //Resolve Registration code or connection alias data.
                var regionKeyFromRegistration = await resolver.ResolveRegion(registrationCode).ConfigureAwait(false);
                Log.Info("Region Key obtained from code: " + regionKeyFromRegistration);
                // The resolver can return any string, and a key missing from Regions.All is
                // reported with the same format error as a malformed code.
                if (!Regions.All.ContainsKey(regionKeyFromRegistration))
                {
                    Log.Error(regionKeyFromRegistration + " is not a valid region for this version of the client.");
                    throw new WorkspacesClientException(ErrorCode.RegCodeFormatInvalid);
                }
                Region regionFromRegistrationCode = Regions.All[regionKeyFromRegistration];

                //Build registration
                RegistrationData regData = new RegistrationData(registrationCode, regionFromRegistrationCode, registrationType);
                return regData;
            }
            catch (WorkspacesClientException) {
                Log.Error("Error while building registration code metadata");
                throw;
            }
        }
    }
}
