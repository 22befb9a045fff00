namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System;

    /// <summary>
    /// Event published after each resolution, so consumers can subscribe instead of polling.
    /// </summary>
    public interface IClientExperienceEvent
    {
        /// <summary>
        /// Fires on every published result, including ones equal to the previous result.
        /// Subscribers must be idempotent.
        /// </summary>
        event EventHandler<ExperienceResolutionResult> Resolved;

        /// <summary>
        /// Most recent resolution result, or null if none has been published yet. Lets late
        /// subscribers hydrate without waiting for the next event.
        /// </summary>
        ExperienceResolutionResult Latest { get; }

        /// <summary>
        /// Notify all registered subscribers with the new resolved result.
        /// </summary>
        void Publish(ExperienceResolutionResult result);
    }
}
