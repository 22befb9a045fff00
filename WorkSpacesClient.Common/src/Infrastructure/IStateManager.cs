/*
 * Tracks the app lifecycle as a map from each WorkspaceAppState to a bool, so more than one state
 * can be flagged at once. UpdateState sets a single flag, and StateChanged lets listeners observe
 * changes.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Infrastructure
{
    public enum WorkspaceAppState
    {
        Init,
        Registered,
        Authenticated,
        Processing,
        Streaming,
        Disconnecting,
        Disconnected,
        SafeTerminate,
        ExitPending
    }

    public interface IStateManager
    {
        Dictionary<WorkspaceAppState, bool> WorkspaceAppStates { get; }
        event EventHandler<StateManagerArgs> StateChanged;

        void UpdateState(WorkspaceAppState state, bool newState);
    }
}
