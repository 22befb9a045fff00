/*
 * Forwards all logging to a single ILogManager held in _logManager, which must be assigned before
 * use. Message methods, ChangeLevel, DcvLog and CleanUpLogs use a null-conditional call, so they
 * do nothing while no manager is set. SetUp, SetProtocolLogLevel and the two level getters
 * dereference the manager directly and throw NullReferenceException instead. Marker overloads
 * prepend the marker name and a colon, then reuse the plain overloads.
 */
using System;
using System.Threading.Tasks;
using Serilog;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics;

/// <summary>
/// Manages logging related activities.
/// </summary>
public static class Log
{
    /// <summary>
    /// Internal log manager
    /// </summary>
    internal static ILogManager _logManager { get; set; }

    /// <summary>
    /// Replaces the manager that every member forwards to; because the field is static, the change
    /// applies to all later calls in the process.
    /// </summary>
    internal static void SetMockLogManager(ILogManager logManager)
    {
        _logManager = logManager;
    }

    /// <summary>
    /// Returns the message as given; every level method passes its text through here before
    /// forwarding.
    /// </summary>
    private static string EnrichWithStackInfo(string message)
    {
        return message;
    }

    public static void SetUp(LogLevel logLevel)
    {
        _logManager.SetUp(logLevel);
    }

    public static void SetUp(LogLevel logLevel, string fileName)
    {
        _logManager.SetUp(logLevel, fileName);
    }

    public static void SetUp(LogLevel logLevel, LoggerConfiguration preConfiguration, bool shouldWriteToFile)
    {
        _logManager.SetUp(logLevel, preConfiguration, shouldWriteToFile);
    }

    public static void SetProtocolLogLevel(ProtocolLogLevel logLevel)
    {
        _logManager.SetProtocolLogLevel(logLevel);
    }

    public static ProtocolLogLevel GetProtocolLogLevel()
    {
        return _logManager.GetProtocolLogLevel();
    }

    public static LogLevel GetClientLogLevel()
    {
        return _logManager.GetClientLogLevel();
    }

    public static void CleanUpLogs(
        int numDaysToKeepLogs = 30,
        int maxSizeForAllLogsCombined = 1048576000,
        bool deleteBadLogFiles = false)
    {
        // The cleanup runs as fire-and-forget: the method returns before cleanup runs, and an
        // exception inside the task never reaches the caller. The default size limit is 1000 ×
        // 1048576.
        _ = Task.Run(() =>
        {
            _logManager?.CleanUpLogs(
                numDaysToKeepLogs,
                maxSizeForAllLogsCombined,
                deleteBadLogFiles);
        });
    }

    /// <summary>
    /// Log Error
    /// </summary>
    /// <param name="marker"></param>
    /// <param name="message"></param>
    /// <param name="propertyValues"></param>
    public static void Error(LogMarker marker, string message, params object[] propertyValues)
    {
        // The enum concatenates by name, so WSPLogs with "Started {Id}" becomes "WSPLogs:Started
        // {Id}"; propertyValues pass through unchanged.
        Error(marker + ":" + message, propertyValues);
    }

    public static void Error(string message, params object[] propertyValues)
    {
        _logManager?.Error(EnrichWithStackInfo(message), propertyValues);
    }

    public static void Warning(LogMarker marker, string message, params object[] propertyValues)
    {
        Warning(marker + ":" + message, propertyValues);
    }

    public static void Warning(string message, params object[] propertyValues)
    {
        _logManager?.Warning(EnrichWithStackInfo(message), propertyValues);
    }

    public static void Info(LogMarker marker, string message, params object[] propertyValues)
    {
        Info(marker + ":" + message, propertyValues);
    }

    public static void Info(string message, params object[] propertyValues)
    {
        _logManager?.Info(EnrichWithStackInfo(message), propertyValues);
    }

    public static void Debug(LogMarker marker, string message, params object[] propertyValues)
    {
        Debug(marker + ":" + message, propertyValues);
    }

    public static void Debug(string message, params object[] propertyValues)
    {
        _logManager?.Debug(EnrichWithStackInfo(message), propertyValues);
    }

    public static void Verbose(string message, params object[] propertyValues)
    {
        _logManager?.Verbose(EnrichWithStackInfo(message), propertyValues);
    }

    public static void ChangeLevel(LogLevel logLevel)
    {
        _logManager?.ChangeLevel(logLevel);
    }

    public static void DcvLog(DateTime dcvTime, ProtocolLogLevel protocolLogLevel, string message,
        params object[] parameters)
    {
        // Unlike the level methods, the message goes to the manager without passing through
        // EnrichWithStackInfo, together with the protocol timestamp and level.
        _logManager?.DcvLog(dcvTime, protocolLogLevel, message, parameters);
    }

    public enum LogMarker
    {
        // Just to maintain consistency of strctured logging.
        WSPLogs,
    }
}
