/*
 * Maps raw policy or experience text onto the canonical constants in ClientExperiencePolicies and
 * Experiences. Later code can then compare results with == and treat null as "absent or unknown".
 */
namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System;

    /// <summary>
    /// Strict, case-insensitive validators for raw experience / policy strings.
    /// Returns null for unknown values so callers can fall through.
    /// </summary>
    public static class ExperienceParser
    {
        public static string ParsePolicy(string raw)
        {
            // Input is not trimmed. Only all-whitespace input stops here; " FORCE_CLASSIC" with a
            // leading space matches nothing below and yields null.
            if (string.IsNullOrWhiteSpace(raw))
            {
                return null;
            }

            // Returns the constant, not the raw input, so "force_classic" comes back as
            // "FORCE_CLASSIC".
            if (string.Equals(raw, ClientExperiencePolicies.FORCE_CLASSIC, StringComparison.OrdinalIgnoreCase))
            {
                return ClientExperiencePolicies.FORCE_CLASSIC;
            }

            if (string.Equals(raw, ClientExperiencePolicies.FORCE_UI_2026, StringComparison.OrdinalIgnoreCase))
            {
                return ClientExperiencePolicies.FORCE_UI_2026;
            }

            if (string.Equals(raw, ClientExperiencePolicies.USER_CHOICE, StringComparison.OrdinalIgnoreCase))
            {
                return ClientExperiencePolicies.USER_CHOICE;
            }

            return null;
        }

        /// <summary>
        /// Accepts only the two experience values; a policy string such as USER_CHOICE passed here
        /// yields null.
        /// </summary>
        public static string ParseExperience(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return null;
            }

            if (string.Equals(raw, Experiences.CLASSIC, StringComparison.OrdinalIgnoreCase))
            {
                return Experiences.CLASSIC;
            }

            if (string.Equals(raw, Experiences.UI_2026, StringComparison.OrdinalIgnoreCase))
            {
                return Experiences.UI_2026;
            }

            return null;
        }
    }
}
