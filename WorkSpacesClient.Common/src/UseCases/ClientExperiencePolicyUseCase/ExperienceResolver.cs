namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Pure functions for the client-experience decision. No I/O, so it can be unit-tested
    /// in full isolation against every policy × availability combination.
    /// </summary>
    public static class ExperienceResolver
    {
        /// <summary>
        /// Resolves which experience the native client should launch for this session.
        /// </summary>
        /// <param name="centralizedPolicy">
        /// Server-side attribute, already validated by ExperienceParser.ParsePolicy.
        /// Pass null when the attribute was absent or unrecognised — the resolver then
        /// consults <paramref name="localAdminPolicy"/>.
        /// </param>
        /// <param name="localAdminPolicy">
        /// Local policy value, already validated. Pass null when absent or unrecognised — the
        /// resolver falls through to USER_CHOICE semantics.
        /// </param>
        /// <param name="userChoice">
        /// Per-user preference, already validated. Pass null when unset or unrecognised.
        /// Ignored by the forced-policy path.
        /// </param>
        /// <param name="clientDefault">
        /// Default experience of the client. Must be in <paramref name="clientSupported"/>;
        /// otherwise an <see cref="ArgumentException"/> is thrown.
        /// </param>
        /// <param name="clientSupported">
        /// Capability of the running client build. Non-empty and contains <paramref name="clientDefault"/>.
        /// </param>
        public static ExperienceResolutionResult Resolve(
            string centralizedPolicy,
            string localAdminPolicy,
            string userChoice,
            string clientDefault,
            ISet<string> clientSupported)
        {
            if (clientSupported == null || clientSupported.Count == 0 || !clientSupported.Contains(clientDefault))
            {
                throw new ArgumentException("clientSupported must be non-empty and must include clientDefault.", "clientSupported");
            }

            // The central policy wins over the local one. When both are null, the source label
            // reads "LocalAdmin", but it is used only on the forced path, which needs a non-null
            // policy.
            string effective = centralizedPolicy ?? localAdminPolicy;
            string effectiveSource = centralizedPolicy != null ? "Centralized" : "LocalAdmin";

            // This counts supported experiences, so a set holding any two values shows the link.
            bool bothAvailable = clientSupported.Count > 1;

            // Forced policies take precedence over the user choice. If the forced experience
            // is not supported by this build, we cannot honour the policy — fall through to clientDefault.
            if (effective == ClientExperiencePolicies.FORCE_CLASSIC ||
                effective == ClientExperiencePolicies.FORCE_UI_2026)
            {
                string forced = effective == ClientExperiencePolicies.FORCE_CLASSIC
                    ? Experiences.CLASSIC
                    : Experiences.UI_2026;

                if (!clientSupported.Contains(forced))
                {
                    // A forced experience this build cannot run is dropped silently. The user gets
                    // the default and no link.
                    return new ExperienceResolutionResult(clientDefault, false, "ClientDefault");
                }

                return new ExperienceResolutionResult(forced, false, effectiveSource);
            }

            // USER_CHOICE policy: honour the user's stored choice if it's still supported,
            // otherwise fall back to the client default. Link only shows when both experiences are present.
            if (effective == ClientExperiencePolicies.USER_CHOICE)
            {
                return userChoice != null && clientSupported.Contains(userChoice)
                    ? new ExperienceResolutionResult(userChoice, bothAvailable, "UserChoice")
                    : new ExperienceResolutionResult(clientDefault, bothAvailable, "ClientDefault");
            }

            // No recognised policy anywhere: fall back to the user's choice if they have one,
            // then to the client default. The experience link is meaningful here — surfacing it
            // lets the user override the unconfigured default.
            return userChoice != null && clientSupported.Contains(userChoice)
                ? new ExperienceResolutionResult(userChoice, bothAvailable, "UserChoice")
                : new ExperienceResolutionResult(clientDefault, bothAvailable, "ClientDefault");
        }
    }
}
