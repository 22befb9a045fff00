using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class StateManagerArgs : EventArgs
    {
        // All the states when the state changes
        public Dictionary<WorkspaceAppState, bool> CurrentStates { get; set; }

        /// <summary>
        /// The state that triggered the event; after a Registered reset, every state is false.
        /// </summary>
        public WorkspaceAppState UpdatingState { get; set; }
    }
}
