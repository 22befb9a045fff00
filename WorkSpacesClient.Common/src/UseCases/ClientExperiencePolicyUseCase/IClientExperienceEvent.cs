namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System;

    /// <summary>
    /// Event published after each resolution, so consumers can subscribe instead of polling.
    /// Publish-on-change event carrier for <see cref="ExperienceResolutionResult"/>.
    /// <para>
    /// <b>When to publish:</b> Call <see cref="Publish"/> once after each successful call to
    /// <see cref="ClientExperienceCoordinator.Resolve"/>. Only publish when the resolved value
    /// differs from the previously published one to avoid redundant subscriber invocations.
    /// </para>
    /// <para>
    /// <b>Expected subscribers:</b> Either or both of the following may subscribe:
    /// </para>
    /// <list type="number">
    ///   <item>
    ///     <term>Telemetry sink</term>
    ///     <description>
    ///       Subscribe to record an analytics event every time the experience mode changes,
    ///       including source and timestamp, for use in operational dashboards and usage metrics.
    ///     </description>
    ///   </item>
    ///   <item>
    ///     <term>UI layer</term>
    ///     <description>
    ///       Subscribe to drive UI concerns such as showing a banner when the admin forces
    ///       HLWS for the session's regCode, or hiding/disabling DCV-vs-HL settings that
    ///       would have no effect under the active policy.
    ///     </description>
    ///   </item>
    /// </list>
    /// </summary>
    public interface IClientExperienceEvent
    {
        /// <summary>
        /// Fires on every published result, including ones equal to the previous result.
        /// Subscribers must be idempotent.
        /// Raised each time <see cref="Publish"/> is called with a changed result.
        /// Receivers must not depend on the sequence being free of repeats unless they
        /// perform their own deduplication.
        /// </summary>
        event EventHandler<ExperienceResolutionResult> Resolved;

        /// <summary>
        /// Most recent resolution result, or null if none has been published yet. Lets late
        /// subscribers hydrate without waiting for the next event.
        /// The most recently published result, or <c>null</c> if <see cref="Publish"/> has
        /// not yet been called. Useful for late subscribers that need the current state on
        /// registration without waiting for the next resolution trigger.
        /// </summary>
        ExperienceResolutionResult Latest { get; }

        /// <summary>
        /// Notify all registered subscribers with the new resolved result.
        /// Should only be called when the result differs from the last published value.
        /// </summary>
        /// <param name="result">The newly resolved result returned by <see cref="ClientExperienceCoordinator.Resolve"/>.</param>
        void Publish(ExperienceResolutionResult result);
    }
}
