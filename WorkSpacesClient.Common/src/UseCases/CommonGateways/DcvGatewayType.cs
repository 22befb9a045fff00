/*
 * Lists TCP and QUIC as gateway transports; TCP is first, so it is the default value.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways
{
    public enum DcvGatewayType
    {
        TCP,
        QUIC
    }
}
