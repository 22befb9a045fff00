/*
 * Tracks which dialog window is open for each presenter type so that a presenter gets at most one
 * window at a time. RegisterDialog and DeregisterDialog keep the type-to-window map current, and
 * CloseAllDialogs closes every window and empties the map. Derived services call
 * PreCreationValidation before opening a window. It refuses a duplicate or a second running-mode
 * dialog, and it closes a reboot window when a rebuild dialog is requested, or the other way
 * round.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using WorkSpacesClient.Common.UseCases.SelfServiceUseCase.SwitchRunningModeUseCase;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class BaseDialogService : IDialogService
    {
        /// <summary>
        /// Holds one window per presenter type. Entries stay here until DeregisterDialog or
        /// CloseAllDialogs removes them.
        /// </summary>
        private readonly Dictionary<Type, IDialogWindow> _dialogWindows = new Dictionary<Type, IDialogWindow>();

        public void RegisterDialog(Type presenterType, IDialogWindow dialog)
        {
            // A second registration for the same type is ignored, so the first window stays
            // mapped. Dictionary.Add would otherwise throw on the duplicate key.
            if (_dialogWindows.ContainsKey(presenterType))
            {
                return;
            }

            _dialogWindows.Add(presenterType, dialog);
        }

        public void DeregisterDialog(Type presenterType)
        {
            // Removing a type that was never registered does nothing.
            _dialogWindows.Remove(presenterType);
        }

        public void CloseAllDialogs()
        {
            // Iterates an immutable copy, so the loop keeps working even if CloseWindow calls back
            // into DeregisterDialog and changes the live dictionary.
            foreach (var dialog in _dialogWindows.ToImmutableDictionary())
            {
                dialog.Value.CloseWindow();
            }

            _dialogWindows.Clear();
        }

        /// <summary>
        /// Returns false when a window for this type is already registered, or when a running-mode
        /// dialog is requested while the transition dialog is open. Otherwise it returns true,
        /// after possibly closing a conflicting reboot or rebuild window.
        /// </summary>
        protected bool PreCreationValidation(Type presenterType)
        {
            if (_dialogWindows.ContainsKey(presenterType))
            {
                return false;
            }

            // Only one SwitchRunningMode dialog should be opened at the same time
            if (presenterType == typeof(SwitchRunningModePresenter)
                && _dialogWindows.ContainsKey(typeof(SwitchRunningModeTransitionPresenter)))
            {
                return false;
            }

            // Only one reboot/rebuild dialog should be opened at the same time
            // The newly opened window should take priority
            if (presenterType == typeof(Common.UseCases.SelfServiceUseCase.RebootPresenter.RebootPresenter))
            {
                if (_dialogWindows.ContainsKey(typeof(Common.UseCases.SelfServiceUseCase.RebuildPresenter.RebuildPresenter)))
                {
                    // Only the window is closed here. Its map entry stays until it is
                    // deregistered.
                    _dialogWindows[typeof(Common.UseCases.SelfServiceUseCase.RebuildPresenter.RebuildPresenter)].CloseWindow();
                }
            }
            else if (presenterType == typeof(Common.UseCases.SelfServiceUseCase.RebuildPresenter.RebuildPresenter))
            {
                if (_dialogWindows.ContainsKey(typeof(Common.UseCases.SelfServiceUseCase.RebootPresenter.RebootPresenter)))
                {
                    _dialogWindows[typeof(Common.UseCases.SelfServiceUseCase.RebootPresenter.RebootPresenter)].CloseWindow();
                }
            }

            return true;
        }
    }
}
