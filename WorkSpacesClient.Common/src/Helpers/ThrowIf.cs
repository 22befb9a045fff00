using System;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;

namespace WorkSpacesClient.Common.Helpers
{
    /// <summary>
    /// Class with helper methods used to raise exceptions when an object is not in expected state or contain unexpected values.
    /// </summary>
    internal static class ThrowIf
    {
        /// <summary>
        /// Contains methods to validate input arguments.
        /// </summary>
        public static class Argument
        {
            /// <summary>
            /// Throws an ArgumentNullException if the value of an argument is null.
            /// </summary>
            /// <param name="argument">The value of the argument</param>
            /// <param name="argumentName">Name of the argument</param>
            /// <param name="message"> the string that says the reason why the method thow ArgumentNullException</param>
            public static void IsNull(object argument, string argumentName, string message = "Default")
            {
                // The argument name is logged first. A custom message is logged only when one was
                // given, and then the exception is thrown.
                if (argument == null)
                {
                    Log.Warning($"{argumentName} is null");

                    // The literal "Default" means no custom message was given. Passing "Default"
                    // explicitly behaves the same and is not logged.
                    if (!message.Equals("Default"))
                    {
                        Log.Warning(message);
                    }

                    throw new ArgumentNullException(argumentName, message);
                }
            }

            /// <summary>
            /// Throws an ArgumentNullException if the value of an argument is null or white space
            /// </summary>
            /// <param name="argument">The value of the argument</param>
            /// <param name="argumentName">Name of the argument</param>
            /// <param name="message"> the string that says the reason why the method thow ArgumentNullException</param>
            public static void IsNullOrWhitespace(string argument, string argumentName, string message = "Default")
            {
                if (String.IsNullOrWhiteSpace(argument))
                {
                    Log.Warning($"{argumentName} is null or whitespace");

                    if (!message.Equals("Default"))
                    {
                        Log.Warning(message);
                    }

                    // Whitespace-only input also throws ArgumentNullException. Unlike IsNull, the
                    // exception text is always the generated one, and a custom message is only
                    // logged.
                    throw new ArgumentNullException(argumentName, $"{argumentName} is null or whitespace");
                }
            }

            /// <summary>
            /// Throws an ArgumentException with the given message if the statement evaluates to false.
            /// </summary>
            /// <param name="statement"> the bool value assert means.</param>
            /// <param name="message"> messages pass to the exception.</param>
            /// <exception cref="ArgumentException"> the exception passed to the client.</exception>
            public static void IsFalse(bool statement, string message)
            {
                if (!statement)
                {
                    Log.Warning($"{message}");
                    // The same text is logged and used as the exception message. No parameter name
                    // is attached.
                    throw new ArgumentException(message);
                }
            }
        }
    }
}
