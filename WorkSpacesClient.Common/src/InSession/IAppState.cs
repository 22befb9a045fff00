using WorkSpacesClient.Common.Infrastructure;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// A boolean flag kept for each WorkspaceAppState. UpdateAppState sets one flag to true or
    /// false, and GetAppState reads it back.
    /// </summary>
    public interface IAppState
    {
        /// <summary>
        /// Updates the application state with the appState parameter's value and the state parameter's value 
        /// </summary>
        /// <param name="appState">the appState value stored in workspaceAppState class</param>
        /// <param name="state">the state value refers the user requested new state for the appState stated above</param>
        public void UpdateAppState(WorkspaceAppState appState, bool state);

        /// <summary>
        /// Get one state of application for the given parameter
        /// </summary>
        /// <param name="appState">The entry will be fetched from PCoIPappState</param>
        /// <returns>the value of this appState stored in this class</returns>
        public bool GetAppState(WorkspaceAppState appState);
    }
}
