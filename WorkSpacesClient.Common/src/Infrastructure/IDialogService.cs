/*
 * Keys dialog windows by presenter Type for registration and deregistration and offers
 * CloseAllDialogs. IDialogWindow exposes closing, setting the title and a close-on-deactivate
 * flag.
 */
using System;

namespace WorkSpacesClient.Common.Infrastructure
{
    public interface IDialogWindow
    {
        void CloseWindow();
        void SetTitle(string title);

        bool CloseWhenDeactivated { get; set; }
    }

    public interface IDialogService
    {
        void RegisterDialog(Type presenterType, IDialogWindow dialog);
        void DeregisterDialog(Type presenterType);
        void CloseAllDialogs();
    }
}
