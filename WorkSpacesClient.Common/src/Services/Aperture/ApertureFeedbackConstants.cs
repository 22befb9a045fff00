namespace WorkSpacesClient.Common.Services.Aperture
{
    /// <summary>
    /// Centralised constants for the Aperture feedback-collection surface.
    /// Keep all Aperture-specific field names, CLI flag strings, and endpoint URLs here so renames
    /// don't ripple across call sites.
    /// </summary>
    public static class ApertureFeedbackConstants
    {
        // Form identity: resolves to the Aperture form template fetched at GET /form/template.
        public const string ApertureFormCategory = "Springboard";
        /// <summary>
        /// Category, name and version together pick the form template; changing any one loads a
        /// different form.
        /// </summary>
        public const string ApertureFormName = "SwitchBackUserFeedback";
        public const string ApertureFormVersion = "2.0.0";

        // Production Aperture endpoints.
        public const string ApertureProdIngestionUrl = "https://ingestion.feedback.example/form";
        /// <summary>
        /// Rendering serves the template; ingestion receives submitted forms.
        /// </summary>
        public const string ApertureProdRenderingUrl = "https://rendering.feedback.example/form/template";

        // Beta Aperture endpoints.
        public const string ApertureBetaIngestionUrl = "https://ingestion.beta.feedback.example/form";
        /// <summary>
        /// Beta endpoints mirror the production paths on separate hosts.
        /// </summary>
        public const string ApertureBetaRenderingUrl = "https://rendering.beta.feedback.example/form/template";

        // Built-in metadata keys injected by Aperture and by the switch-back survey.
        public const string MetadataKeyClientVersion = "ClientVersion";
        /// <summary>
        /// Metadata keys go into every submission; renaming one breaks matching on the server.
        /// </summary>
        public const string MetadataKeyService = "Service";
        public const string MetadataKeyOrigin = "Origin";
        public const string MetadataKeyRegion = "Region";
        public const string MetadataKeySessionId = "SessionId";

        // Switch-back-specific metadata values. Service identifies the classic-switch-back service stack;
        // Origin marks the survey as originating from the switch-back flow rather than a manual tray entry.
        public const string ServiceValueClassicSwitchBack = "WSP-Classic-SwitchBack";
        /// <summary>
        /// Separates switch-back surveys from entries opened by hand from the tray.
        /// </summary>
        public const string OriginValueSwitchBack = "switch-back";

        // 30-day cooldown between survey prompts; shared by every client platform.
        public const int CooldownDays = 30;

        /// <summary>
        /// CLI flag spawned by the MSI post-install action to replay the switch-back survey.
        /// When present, the viewmodel displays the Aperture feedback dialog and exits on dialog close.
        /// </summary>
        public const string SwitchBackSurveyCliFlag = "--switch-back-survey";
    }
}
