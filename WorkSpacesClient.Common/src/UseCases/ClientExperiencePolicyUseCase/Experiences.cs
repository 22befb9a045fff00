namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System.Collections.Generic;

    /// <summary>
    /// Well-known values for the ClientExperience attribute returned by GetAuthInfo.
    /// The attribute is a string rather than an enum so unknown values are gracefully ignored.
    /// </summary>
    public static class Experiences
    {
        /// <summary>
        /// These must match the values of the ClientExperience attribute, which is parsed
        /// case-insensitively.
        /// </summary>
        public const string CLASSIC = "CLASSIC";

        public const string UI_2026 = "UI_2026";

        public static readonly ISet<string> All = new HashSet<string>()
        {
            CLASSIC,
            UI_2026,
        };
    }
}
