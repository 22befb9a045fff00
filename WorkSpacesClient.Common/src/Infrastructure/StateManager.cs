/*
 * Keeps an on/off flag for every WorkspaceAppState value and raises StateChanged only when a flag
 * actually changes. Setting Registered to false resets every flag to false.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Infrastructure
{
    public class StateManager : IStateManager
    {
        /// <summary>
        /// InitStates fills this with every enum value, so the indexers in UpdateState always find
        /// their key.
        /// </summary>
        private Dictionary<WorkspaceAppState,bool> _workspaceAppStates { get; set; }

        Dictionary<WorkspaceAppState, bool> IStateManager.WorkspaceAppStates
        {
            get { return _workspaceAppStates; }
        }

        public StateManager()
        {
            InitStates();
        }

        public void UpdateState(WorkspaceAppState state, bool newState)
        {
            // Setting a flag to its current value returns early and raises no event.
            if (_workspaceAppStates[state] == newState)
            {
                return;
            }
            else if (state.Equals(WorkspaceAppState.Registered) && newState == false)
            {
                // Turning Registered off replaces the whole dictionary with all flags false, which
                // also clears every other state.
                InitStates();
            }
            else
            {
                _workspaceAppStates[state] = newState;
            }

            // CurrentStates references the live dictionary rather than a copy, so later updates
            // show through args that handlers keep.
            var args = new StateManagerArgs
            {
                CurrentStates = _workspaceAppStates,
                UpdatingState = state,
            };
            Notify(args);
        }

        protected virtual void Notify(StateManagerArgs e)
        {
            StateChanged?.Invoke(this, e);
        }

        public event EventHandler<StateManagerArgs> StateChanged;

        private void InitStates()
        {
            _workspaceAppStates = new Dictionary<WorkspaceAppState, bool>();

            foreach (var state in (WorkspaceAppState[])Enum.GetValues(typeof(WorkspaceAppState)))
            {
                _workspaceAppStates.Add(state, false);
            }
        }
    }
}
