namespace WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker
{
    /// <summary>
    /// The proxy choice of the user settings that HTTP clients and streaming protocols are built
    /// with. Address and port are kept as entered; they matter only for CustomProxy.
    /// </summary>
    public class ProxySettings
    {
        public ProxyType ProxyType { get; set; }
        public string ProxyAddress { get; set; }
        public string ProxyPort { get; set; }
        public bool UseTCPOnlyForWSP { get; set; }
        public bool UseProxyForWSPTCP { get; set; }
        public bool UseDualStackIPv6 { get; set; }

        public override string ToString()
        {
            return $"ProxyType: {ProxyType}, ProxyAddress: {ProxyAddress}, ProxyPort: {ProxyPort}, " +
                $"UseTCPOnlyForWSP: {UseTCPOnlyForWSP}, UseProxyForWSPTCP: {UseProxyForWSPTCP}, UseDualStackIPv6: {UseDualStackIPv6}";
        }
    }
}
