/*
 * Publishes registration changes through three settable handler properties, one per kind of
 * change, each with its own EventArgs type carrying the payload. Each Publish method runs the
 * matching handler on a thread-pool task and awaits it, so the caller resumes only after every
 * subscriber returns, and an exception thrown by a subscriber surfaces from the awaited task. With
 * no handler assigned, the task completes without doing anything. Because the handlers are
 * properties rather than events, assigning one replaces any existing subscribers, while +=
 * combines them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Domain;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;

namespace WorkSpacesClient.Common.Infrastructure.Events;

using System;

/// <summary>
/// Publishes Registration events.
/// </summary>
public class RegistrationEvent : IRegistrationEvent
{
    /// <summary>
    /// RegistrationListChange handler
    /// </summary>
    public EventHandler<RegistrationListChangedEventArgs>? RegistrationListChangeHandler { get; set; }

    /// <summary>
    /// CurrentRegistrationChange handler
    /// </summary>
    public EventHandler<CurrentRegistrationChangedEventArgs>? CurrentRegistrationChangeHandler { get; set; }

    /// <summary>
    /// NewRegistrationAvailable handler.
    /// </summary>
    public EventHandler<NewRegistrationAvailableEventArgs>? NewRegistrationAvailableHandler { get; set; }

    /// <summary>
    /// Publish registration list changed event.
    /// </summary>
    /// <param name="eventArgs"></param>
    /// <returns></returns>
    public async Task PublishRegistrationListChangeAsync(RegistrationListChangedEventArgs eventArgs)
    {
        // The handler property is read when the task runs, not when this method is called.
        await Task.Run(() => { RegistrationListChangeHandler?.Invoke(this, eventArgs); });
    }

    /// <summary>
    /// Publish current registration changed event.
    /// </summary>
    /// <param name="eventArgs"></param>
    /// <returns></returns>
    public async Task PublishCurrentRegistrationChangeAsync(CurrentRegistrationChangedEventArgs eventArgs)
    {
        await Task.Run(() => { CurrentRegistrationChangeHandler?.Invoke(this, eventArgs); });
    }

    /// <summary>
    /// Publish new registration available event.
    /// </summary>
    /// <param name="eventArgs"></param>
    /// <returns></returns>
    public async Task PublishNewRegistrationAvailableAsync(NewRegistrationAvailableEventArgs eventArgs)
    {
        await Task.Run(() => { NewRegistrationAvailableHandler?.Invoke(this, eventArgs); });
    }
}

public class RegistrationListChangedEventArgs : EventArgs
{
    /// <summary>
    /// Holds the caller's list itself, so later changes to that list are visible to subscribers.
    /// </summary>
    public List<RegistrationPersistenceDto> UpdatedCurrentRegList;

    public RegistrationListChangedEventArgs(List<RegistrationPersistenceDto> list)
    {
        UpdatedCurrentRegList = list;
    }
}

public class CurrentRegistrationChangedEventArgs : EventArgs
{
    /// <summary>
    /// Null is allowed, so subscribers must handle the case where there is no current registration.
    /// </summary>
    public RegistrationPersistenceDto? UpdatedCurrentRegistration;

    public CurrentRegistrationChangedEventArgs(RegistrationPersistenceDto? dto)
    {
        UpdatedCurrentRegistration = dto;
    }
}

public class NewRegistrationAvailableEventArgs : EventArgs
{
    public RegistrationData Registration { get; }

    public NewRegistrationAvailableEventArgs(RegistrationData registration)
    {
        Registration = registration;
    }
}
