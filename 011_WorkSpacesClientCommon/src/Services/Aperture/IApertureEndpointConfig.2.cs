namespace WorkSpacesClient.Common.Services.Aperture
{
    /// <summary>
    /// Resolves Aperture API URLs for the switch-back survey client. Backed by the bundled
    /// <c>clientAppConfig.json</c> and the <c>switch-back-aperture-endpoint</c> concierge setting.
    /// Callers never hardcode URLs; they read them from here.
    /// </summary>
    public interface IApertureEndpointConfig
    {
        /// <summary>
        /// Mode decides whether the Beta or Prod URL pair is returned.
        /// </summary>
        ApertureEndpointMode Mode { get; }
        string IngestionUrl { get; }
        string RenderingUrl { get; }
    }
}
