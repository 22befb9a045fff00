namespace WorkSpacesClient.Common.UseCases.ClientExperiencePolicyUseCase
{
    using System;

    /// <summary>
    /// Holds the latest resolution result and notifies subscribers when a new one is published.
    /// </summary>
    public sealed class ClientExperienceEvent : IClientExperienceEvent
    {
        public event EventHandler<ExperienceResolutionResult> Resolved;

        public ExperienceResolutionResult Latest { get; private set; }

        /// <summary>
        /// Stores the result before raising the event, so handlers and late readers of Latest see
        /// the same value.
        /// </summary>
        public void Publish(ExperienceResolutionResult result)
        {
            this.Latest = result;
            this.Resolved?.Invoke(this, result);
        }
    }
}
