/*
 * Two ways of registering: by registration code or by connection alias.
 */
namespace WorkSpacesClient.Common.Domain
{
    public enum RegistrationType
    {
        RegistrationCode,
        ConnectionAlias
    }
}
