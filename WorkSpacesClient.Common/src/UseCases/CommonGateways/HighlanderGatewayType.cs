/*
 * Lists TCP and UDP as gateway transports; TCP is first, so it is the default value.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public enum HighlanderGatewayType
    {
        TCP,
        UDP
    }
}
