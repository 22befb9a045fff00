namespace WorkSpacesClient.Common.Services.Aperture
{
    /// <summary>
    /// Which Aperture environment the client should target.
    /// </summary>
    public enum ApertureEndpointMode
    {
        /// <summary>Public beta.</summary>
        Beta,

        /// <summary>Public production.</summary>
        Prod,
    }

    /// <summary>
    /// Ingestion + rendering URL pair the Aperture client should hit for
    /// the current deployment. Supplied to <see cref="ApertureClient"/>
    /// via an implementation (e.g. <see cref="ApertureEndpointConfig"/>).
    /// Resolves Aperture API URLs for the switch-back survey client. Backed by the bundled
    /// <c>clientAppConfig.json</c> and the <c>switch-back-aperture-endpoint</c> concierge setting.
    /// Callers never hardcode URLs; they read them from here.
    /// </summary>
    public interface IApertureEndpointConfig
    {
        /// <summary>Which mode the URLs belong to.
        /// Mode decides whether the Beta or Prod URL pair is returned.
        /// </summary>
        ApertureEndpointMode Mode { get; }

        /// <summary>POST endpoint accepting form payloads.</summary>
        string IngestionUrl { get; }

        /// <summary>GET endpoint returning form templates.</summary>
        string RenderingUrl { get; }
    }

    /// <summary>
    /// Static URL pair for each mode. Using a dedicated class (instead of
    /// an if/else at the call site) keeps the mode + URL pairs co-located
    /// so operators can't pick a mixed combination.
    /// </summary>
    internal sealed class ApertureEndpointConfig : IApertureEndpointConfig
    {
        /// <summary>
        /// The constructor is private, so only the Beta and Prod pairs below can exist and the mode
        /// always matches its URLs.
        /// </summary>
        private ApertureEndpointConfig(
            ApertureEndpointMode mode,
            string ingestion,
            string rendering)
        {
            Mode = mode;
            IngestionUrl = ingestion;
            RenderingUrl = rendering;
        }

        /// <inheritdoc/>
        public ApertureEndpointMode Mode { get; }

        /// <inheritdoc/>
        public string IngestionUrl { get; }

        /// <inheritdoc/>
        public string RenderingUrl { get; }

        /// <summary>
        /// Beta host.
        /// </summary>
        public static IApertureEndpointConfig Beta { get; } = new ApertureEndpointConfig(
            ApertureEndpointMode.Beta,
            ingestion: "https://ingestion.feedback-beta.example/form",
            rendering: "https://rendering.feedback-beta.example/form/template");

        /// <summary>Prod host.</summary>
        public static IApertureEndpointConfig Prod { get; } = new ApertureEndpointConfig(
            ApertureEndpointMode.Prod,
            ingestion: "https://ingestion.feedback.example/form",
            rendering: "https://rendering.feedback.example/form/template");

        /// <summary>
        /// The config targeted by the launcher on customer devices:
        /// <see cref="Prod"/>.
        /// </summary>
        public static IApertureEndpointConfig Default { get; } = Prod;
    }
}
