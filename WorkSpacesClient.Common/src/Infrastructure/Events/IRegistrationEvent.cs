using System;
using System.Threading.Tasks;

namespace WorkSpacesClient.Common.Infrastructure.Events
{
    /// <summary>
    /// Provides an interface for Presenters to subscribe to event publishers and make Set property
    /// calls to update their Observable Models
    /// </summary>
    public interface IRegistrationEvent
    {
        /// <summary>
        /// Settable handlers, one per event; each Publish method invokes its matching handler.
        /// </summary>
        EventHandler<RegistrationListChangedEventArgs> RegistrationListChangeHandler { get; set; }
        EventHandler<CurrentRegistrationChangedEventArgs> CurrentRegistrationChangeHandler { get; set; }
        EventHandler<NewRegistrationAvailableEventArgs> NewRegistrationAvailableHandler { get; set; }
        /// <summary>
        /// Async so presenters can update observable models without blocking the publisher.
        /// </summary>
        Task PublishRegistrationListChangeAsync(RegistrationListChangedEventArgs eventArgs);
        Task PublishCurrentRegistrationChangeAsync(CurrentRegistrationChangedEventArgs eventArgs);
        Task PublishNewRegistrationAvailableAsync(NewRegistrationAvailableEventArgs eventArgs);
    }
}
