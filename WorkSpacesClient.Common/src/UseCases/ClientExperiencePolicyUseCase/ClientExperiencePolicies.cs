/*
 * Recognised policy strings; ExperienceParser.ParsePolicy returns these exact instances and
 * ExperienceResolver compares with ==.
 */
namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System.Collections.Generic;

    /// <summary>
    /// Well-known values for the ClientUISelectionPolicy attribute.
    /// </summary>
    public static class ClientExperiencePolicies
    {
        public const string FORCE_CLASSIC = "FORCE_CLASSIC";

        public const string FORCE_UI_2026 = "FORCE_UI_2026";

        public const string USER_CHOICE = "USER_CHOICE";

        /// <summary>
        /// Uses the default case-sensitive comparer, so All.Contains("force_classic") is false.
        /// </summary>
        public static readonly ISet<string> All = new HashSet<string>()
        {
            FORCE_CLASSIC,
            FORCE_UI_2026,
            USER_CHOICE,
        };
    }
}
