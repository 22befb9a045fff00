using Serilog;
using System;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics
{
    //Ordered from lowest severity to highest
    public enum LogLevel
    {
        /// <summary>
        /// Order matters: level filtering compares by position, Verbose lowest and Fatal highest.
        /// </summary>
        Verbose,
        Debug,
        Information,
        Warning,
        Error,
        Fatal
    }

    //Log level for protocol logging. Ordered from least to most verbose.
    public enum ProtocolLogLevel
    {
        /// <summary>
        /// Reverse order from LogLevel: higher values mean more output, so the two enums cannot be
        /// cast into each other.
        /// </summary>
        Fatal,
        Error,
        Info,
        Debug,
        Verbose,
        Max
    }

    /// <summary>
    /// Client logging facade on Serilog, also receiving protocol logs with their own level.
    /// </summary>
    public interface ILogManager
    {
        void ChangeLevel(LogLevel logLevel);

        void Verbose(string message, params object[] propertyValues);

        void Debug(string message, params object[] propertyValues);

        void Error(string message, params object[] propertyValues);

        void Info(string message, params object[] propertyValues);

        void SetUp(LogLevel logLevel);

        void SetUp(LogLevel logLevel, string fileName);

        void SetUp(LogLevel logLevel, LoggerConfiguration preConfiguration, bool shouldWriteToFile);
        /// <summary>
        /// preConfiguration lets the caller add sinks or enrichers before the manager applies its
        /// level and optional file output.
        /// </summary>
        void SetUp(LogLevel logLevel, LoggerConfiguration preConfiguration, bool shouldWriteToFile, string fileName);

        void SetProtocolLogLevel(ProtocolLogLevel logLevel);

        ProtocolLogLevel GetProtocolLogLevel();

        LogLevel GetClientLogLevel();

        /// <summary>
        /// Removes logs older than the day limit and trims the total size to
        /// maxSizeForAllLogsCombined; deleteBadLogFiles also removes files that cannot be parsed.
        /// </summary>
        void CleanUpLogs(int numDaysToKeepLogs, int maxSizeForAllLogsCombined, bool deleteBadLogFiles);

        void Warning(string message, params object[] propertyValues);

        /// <summary>
        /// Logs a message with the DCV dcvlogdate timestamp preserved.
        /// Used for logs forwarded from dcvagent/DCV to wsc.log via C callbacks.
        /// </summary>
        void DcvLog(DateTime dcvTime, ProtocolLogLevel protocolLogLevel, string message, params object[] propertyValues);
    }
}
