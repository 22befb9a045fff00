/*
 * Extends the client exception with an IStatusCode and with copies of the wrapped exception's
 * message and its own inner exception, taken at construction.
 */
using System;

namespace WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

/// <summary>
/// Represents network exception with error info.
/// </summary>
public class WorkspacesClientNetworkException : WorkspacesClientException
{
    public virtual IStatusCode StatusCode { get; }
    public virtual string? ExceptionMessage { get; }
    public virtual Exception? InnerExceptionType { get; }
    public virtual string? InnerExceptionMessage { get; }

    protected WorkspacesClientNetworkException(string message)
     : base(message) { }

    protected WorkspacesClientNetworkException(string message, Exception innerException) : base(message, innerException) { }
    
    protected WorkspacesClientNetworkException(){ }
    
    public WorkspacesClientNetworkException(Exception inner, ErrorCode errorCode, IStatusCode statusCode) : base(inner, errorCode)
    {
        StatusCode = statusCode;
        ExceptionMessage = inner?.Message;
        // Holds the wrapped exception's InnerException object, one level deeper than inner; with a
        // null inner, all three copies stay null.
        InnerExceptionType = inner?.InnerException;
        InnerExceptionMessage = inner?.InnerException?.Message;
    }
}
