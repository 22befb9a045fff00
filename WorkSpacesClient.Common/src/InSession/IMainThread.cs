using System;

namespace WorkSpacesClient.Common.InSession
{
    /// <summary>
    /// Interface allows the inSession to execute any action on main thread.
    /// </summary>
    public interface IMainThread
    {
        /// <summary>
        /// Executes the given action on the main thread.
        /// </summary>
        /// <param name="action">The action to execute on main thread.</param>
        public void ExecuteOnMainThread(Action action);
    }
}
