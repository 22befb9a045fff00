/*
 * Parameterless exception type with no message, inner exception or extra data.
 */
using System;

namespace WorkSpacesClient.Common.Domain.Exceptions
{
    public class ServerErrorException : Exception
    {
        public ServerErrorException() : base() { }
    }
}
