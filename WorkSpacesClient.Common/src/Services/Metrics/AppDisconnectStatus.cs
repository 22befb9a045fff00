/*
 * Keeps a process-wide list of AppDisconnectAction entries behind a lazily created shared
 * instance. AddStatus and ResetStatus change that list under a lock. GetStatus returns the list
 * object itself rather than a copy, so callers see later additions and clears.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.Services.Metrics
{
    public class AppDisconnectStatus
    {
        /// <summary>
        /// Gets instance of <see cref="AppDisconnectStatus"/>
        /// </summary>
        public static AppDisconnectStatus Instance
        {
            // In its default mode, Lazy<T> creates the instance only once, even when it is first
            // accessed from several threads.
            get { return instance.Value; }
        }

        public IEnumerable<AppDisconnectAction> GetStatus()
        {
            return Instance.appDisconnectActions;
        }

        public void AddStatus(AppDisconnectAction disconnectAction)
        {
            lock (statusLock)
            {
                Instance.appDisconnectActions.Add(disconnectAction);
            }
        }

        public void ResetStatus()
        {
            lock (statusLock)
            {
                Instance.appDisconnectActions.Clear();
            }
        } 
        private readonly object statusLock = new object();
        private List<AppDisconnectAction> appDisconnectActions = new List<AppDisconnectAction>();

        /// <summary>
        /// Need singleton pattern so all sessions lifetime counter can work properly.
        /// </summary>
        private static readonly Lazy<AppDisconnectStatus> instance = new Lazy<AppDisconnectStatus>(() =>
        {
            return new AppDisconnectStatus();
        });
    }
}
