/*
 * Lets subscribers learn of a host connection, raised with null sender and arguments.
 */
using System;

namespace WorkSpacesClient.Common.InSession.Highlander
{
    public class HostConnectedEvent
    {
        public EventHandler HostConnected;

        public void PublishHostConnected()
        {
            HostConnected?.Invoke(null, null);
        }
    }
}
