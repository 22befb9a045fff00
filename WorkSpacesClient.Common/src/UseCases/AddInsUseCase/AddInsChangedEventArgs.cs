/*
 * Event data that carries the add-in list given to handlers when the add-ins change, stored as
 * passed.
 */
using System;
using System.Collections.Generic;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    public class AddInsChangedEventArgs : System.EventArgs
    {
        public AddInsChangedEventArgs(IEnumerable<AddInInfo> addIns)
        {
            this.AddIns = addIns;
        }

        public IEnumerable<AddInInfo> AddIns { get; }
    }
}
