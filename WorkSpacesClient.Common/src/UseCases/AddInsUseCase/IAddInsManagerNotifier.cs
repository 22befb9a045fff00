/*
 * Exposes three events, each with a matching Notify method that callers use to signal it; the
 * window-created call passes the new window as a plain object.
 */
using System;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public interface IAddInsManagerNotifier
    {
        event EventHandler LoadAddIns;
        event EventHandler ApplicationExit;
        event EventHandler<AddInWindowCreatedEventArgs> AddInWindowCreated;

        void NotifyAddInsLoad(object sender);
        void NotifyApplicationExit(object sender);

        void NotifyAddInWindowCreated(object sender, object createdWindow);
    }
}
