/*
 * Three proxy choices: none, the system proxy, or a custom one. NoProxy is the default value.
 */
namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    public enum ProxyType
    {
        NoProxy,
        SystemProxy,
        CustomProxy
    }
}
