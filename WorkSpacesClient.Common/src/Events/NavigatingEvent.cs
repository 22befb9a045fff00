/*
 * Holds one settable handler and raises it with a null sender and the target Type; publishing with
 * no handler attached does nothing.
 */
using System;

namespace WorkSpacesClient.Common.Events
{
    public class NavigatingEvent
    {
        public EventHandler<Type> NavigatingTo { get; set; }

        public void PublishNavigatingTo(Type type)
        {
            if (this.NavigatingTo == null)
            {
                return;
            }

            this.NavigatingTo(null, type);
        }
    }
}
