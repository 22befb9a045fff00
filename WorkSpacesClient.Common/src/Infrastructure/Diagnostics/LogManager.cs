/*
 * Configures the process-wide Serilog logger and a separate static logger for protocol messages.
 * Each logger is gated by its own LoggingLevelSwitch, so levels change at runtime without
 * rebuilding either logger. SetUp creates the rolling main log file and records this run's
 * file-name prefix. CleanUpLogs later uses that prefix to spare the current files while it deletes
 * logs written by listed client versions and prunes each log directory by age and size. The
 * Error/Warning/Info/Debug/Verbose methods forward to the global Serilog logger, so SetUp is
 * expected to run before them.
 */
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Sinks.File;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Metrics;

namespace WorkSpacesClient.Common.Infrastructure.Diagnostics
{
    internal class LogManager : ILogManager
    {
        private readonly IDevice _device;
        private const string DefaultFileName = "WorkSpacesClient";
        private const string DefaultDcvFileName = "WSP";
        private const string PropertyInstalledVersionLabel = "Version";
        /// <summary>
        /// {Properties} renders properties not named in the template, here the Version enrichment,
        /// as text such as { Version: "x" }. LogEmittedByBadClient parses that text later.
        /// UtcTimestamp comes from UtcTimestampEnricher.
        /// </summary>
        private const string OutputTemplate =
            "{UtcTimestamp:yyyy-MM-ddTHH:mm:ss.fffZ} {Properties}: [{Level:u3}] {Message:lj}{NewLine}{Exception}";
        private LogLevel _clientLogLevel;

        /// <summary>
        /// Static so the bad-log scan can skip files of the current run. SetUp assigns it in the
        /// form &lt;fileName&gt;_&lt;UTC yyyy_MM_dd_HH_mm_ss&gt;.
        /// </summary>
        private static string _currentWSLogFilePrefix;

        /// <summary>
        /// Minimum level of the main logger. Because the logger is built with ControlledBy,
        /// ChangeLevel takes effect on the existing logger immediately.
        /// </summary>
        private readonly LoggingLevelSwitch _loggingLevelSwitch = new LoggingLevelSwitch(LogEventLevel.Information);

        /// <summary>
        /// Guards one-time creation of the shared dcvLog across threads and instances.
        /// </summary>
        private static object _dcvLogsInitLock = new object();

        private ProtocolLogLevel _protocolLogLevel = ProtocolLogLevel.Info;
        /// <summary>
        /// Static and created once, so it stays bound to the _dcvLoggingLevelSwitch of whichever
        /// instance first built it.
        /// </summary>
        private static Logger dcvLog;
        private readonly LoggingLevelSwitch _dcvLoggingLevelSwitch = new LoggingLevelSwitch(LogEventLevel.Information);

        public LogManager(IDevice device)
        {
            _device = device;
        }

        /// <summary>
        /// The shorter overloads supply a fresh LoggerConfiguration, turn file output on and use
        /// DefaultFileName where the caller doesn't give one.
        /// </summary>
        public void SetUp(LogLevel logLevel)
        {
            SetUp(logLevel, new LoggerConfiguration(), true, DefaultFileName);
        }
        
        public void SetUp(LogLevel logLevel, string fileName)
        {
            SetUp(logLevel, new LoggerConfiguration(), true, fileName);
        }

        public void SetUp(LogLevel logLevel, LoggerConfiguration preConfiguration, bool shouldWriteToFile)
        {
            SetUp(logLevel, preConfiguration, shouldWriteToFile, DefaultFileName);
        }
        
        public void SetUp(LogLevel logLevel, LoggerConfiguration preConfiguration, bool shouldWriteToFile, string fileName)
        {
            // Setting the switch first means the new logger is gated at the requested level from
            // its first event.
            ChangeLevel(logLevel);

            // For fileName "WorkSpacesClient" this gives WorkSpacesClient_ followed by the UTC
            // time as yyyy_MM_dd_HH_mm_ss, and ".log" is appended for the path.
            _currentWSLogFilePrefix = $"{fileName}_{DateTime.UtcNow:yyyy_MM_dd_HH_mm_ss}";
            var path = Path.Combine(_device.LogFolder, _currentWSLogFilePrefix + ".log");
            // These fluent calls change and return preConfiguration itself, so CreateLogger below
            // picks up the level switch, both enrichers and any file sink added to config.
            var config = preConfiguration.MinimumLevel.ControlledBy(_loggingLevelSwitch)
                .Enrich.With<UtcTimestampEnricher>()
                .Enrich.WithProperty(PropertyInstalledVersionLabel, _device.ProductVersion);
            if (shouldWriteToFile)
            {
                // Rolls to a new file once a file reaches 1,024,000 bytes and keeps at most 31
                // files. Shared mode allows several processes to write to the same file.
                config.WriteTo.File(
                    path,
                    outputTemplate: OutputTemplate,
                    fileSizeLimitBytes: 1024000,
                    shared: true,
                    rollOnFileSizeLimit: true,
                    retainedFileCountLimit: 31);
            }

            // Replaces the global logger that the forwarding methods below and any direct
            // Serilog.Log calls write to.
            Serilog.Log.Logger = preConfiguration.CreateLogger();
        }

        public void SetProtocolLogLevel(ProtocolLogLevel logLevel)
        {
            _protocolLogLevel = logLevel;

            // Max and Verbose both map to Verbose, the finest Serilog level. Changing the switch
            // affects dcvLog immediately.
            switch (logLevel)
            {
                case ProtocolLogLevel.Max:
                case ProtocolLogLevel.Verbose:
                    _dcvLoggingLevelSwitch.MinimumLevel = LogEventLevel.Verbose;
                    break;
                case ProtocolLogLevel.Debug:
                    _dcvLoggingLevelSwitch.MinimumLevel = LogEventLevel.Debug;
                    break;
                case ProtocolLogLevel.Info:
                    _dcvLoggingLevelSwitch.MinimumLevel = LogEventLevel.Information;
                    break;
                case ProtocolLogLevel.Error:
                    _dcvLoggingLevelSwitch.MinimumLevel = LogEventLevel.Error;
                    break;
                case ProtocolLogLevel.Fatal:
                    _dcvLoggingLevelSwitch.MinimumLevel = LogEventLevel.Fatal;
                    break;
            }
        }

        public ProtocolLogLevel GetProtocolLogLevel()
        {
            return _protocolLogLevel;
        }
        
        public LogLevel GetClientLogLevel()
        {
            return _clientLogLevel;
        }

        /// <summary>
        /// Bad-version detection runs only on the top log folder. Each listed directory is then
        /// pruned on its own against the same age and size limits, so the size cap applies per
        /// directory, not to all of them combined. Directories that don't exist are skipped.
        /// </summary>
        public void CleanUpLogs(int numDaysToKeepLogs, int maxSizeForAllLogsCombined, bool deleteBadLogFiles)
        {
            // We will want to clean up all logs in following two directories.
            // (1) the device log folder
            var programDataLogDir = _device.LogFolder;
            if (deleteBadLogFiles)
            {
                DetectAndDeleteBadLogFiles(programDataLogDir);
            }
            CleanUpLogsInternal(programDataLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            // The pcoip, WSP, dcv and helper subfolders of the log folder, and then the upload
            // store and its subfolders, are pruned in turn.
            var programDataPcoipLogDir = Path.Combine(programDataLogDir, "pcoip");
            CleanUpLogsInternal(programDataPcoipLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var programDataDcvLogDir = Path.Combine(programDataLogDir, DefaultDcvFileName);
            CleanUpLogsInternal(programDataDcvLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var programDataDcv2LogDir = Path.Combine(programDataLogDir, "dcv");
            CleanUpLogsInternal(programDataDcv2LogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var programDataHelperLogDir = Path.Combine(programDataLogDir, "helper");
            CleanUpLogsInternal(programDataHelperLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            // (2) the upload store in the app data folder
            var uploadStoreDir = Path.Combine(_device.AppDataFolder, "uploadstore");

            var uploadStoreLogDir = uploadStoreDir;
            CleanUpLogsInternal(uploadStoreLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var uploadStorePcoipLogDir = Path.Combine(uploadStoreDir, "pcoip");
            CleanUpLogsInternal(uploadStorePcoipLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var uploadStoreDcvLogDir = Path.Combine(uploadStoreDir, DefaultDcvFileName);
            CleanUpLogsInternal(uploadStoreDcvLogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);

            var uploadStoreDcv2LogDir = Path.Combine(uploadStoreDir, "dcv");
            CleanUpLogsInternal(uploadStoreDcv2LogDir, numDaysToKeepLogs, maxSizeForAllLogsCombined);
        }

        /// <summary>
        /// Deletes files oldest first until the oldest remaining file is inside the retention
        /// window and the directory total is at most maxSizeForAllLogsCombined (in bytes, as
        /// FileInfo.Length is). Any exception, including a failed delete, is logged and ends the
        /// pass for this directory only.
        /// </summary>
        private void CleanUpLogsInternal(string logsDirPath, int numDaysToKeepLogs, int maxSizeForAllLogsCombined)
        {
            try
            {
                var logsDir = new DirectoryInfo(logsDirPath);
                if (!logsDir.Exists)
                {
                    return;
                }

                Info($"Initiating clean up at {logsDir.Name}");
                // Sorting oldest first by local creation time lets the loop stop at the first file
                // that is both recent enough and fits within the size cap.
                var files = logsDir.EnumerateFiles().OrderBy(logFile => logFile.CreationTime).ToArray();

                var totalSizeOfLogFile = files.Select(logFile => logFile.Length).Sum();

                var filesToDelete = new List<FileInfo>();
                var currentIndex = 0;
                // Worked example: sizes 400, 300 and 500 bytes (1200 total), a max of 1000, none
                // past retention. The 400-byte file is marked, the total drops to 800, and the
                // loop stops with two files kept.
                while (currentIndex < files.Length && // Still have file to iterate over.
                       (files[currentIndex].CreationTime < DateTime.Now.AddDays(-1 * numDaysToKeepLogs) || // The oldest creation time already exceed retention period.
                        totalSizeOfLogFile > maxSizeForAllLogsCombined)) // Even though we might not have exceed the retention period, the total size of the log file already exceed the max size.
                {
                    totalSizeOfLogFile -= files[currentIndex].Length;
                    filesToDelete.Add(files[currentIndex]);
                    currentIndex++;
                }

                foreach (var file in filesToDelete)
                {
                    file.Delete();
                }
            }
            catch (Exception ex)
            {
                Error($"Unable to cleanup logs {ex}");
            }
        }

        /// <summary>
        /// Version prefixes of client builds whose log files get deleted. They match with
        /// StartsWith, so "5.9.1" matches "5.9".
        /// </summary>
        private readonly static List<string> _badLogEmittersPrefix = new List<string> { "5.9", "5.10" };
        private void DetectAndDeleteBadLogFiles(string logsDirPath)
        {
            // Sets the metric region before the detection and delete helpers emit metrics.
            Common.Services.Metrics.Metric.Region = Entity.Regions.DefaultRegion;

            try
            {
                var logsDir = new DirectoryInfo(logsDirPath);
                if (!logsDir.Exists)
                {
                    return;
                }

                // Checks every file in the folder. Files from the current run are excluded inside
                // LogEmittedByBadClient.
                var files = logsDir.EnumerateFiles().Select(logFile => logFile).ToArray();

                var badLogFiles = new List<FileInfo>();
                for (var i = 0; i < files.Length; i++)
                {
                    if (LogEmittedByBadClient(files[i].FullName))
                    {
                        badLogFiles.Add(files[i]);
                    }
                }

                foreach (var file in badLogFiles)
                {
                    DeleteBadLogFile(file);
                }
            }
            catch (Exception)
            {
                Log.Error("Unable to cleanup bad logs.");
            }
        }

        /// <summary>
        /// Reads only the first line, because the main logger attaches the Version property to
        /// every event it writes. Returns false for the current run's files, empty files and lines
        /// without a version. The skip check depends on SetUp having set _currentWSLogFilePrefix.
        /// </summary>
        private bool LogEmittedByBadClient(string filePath)
        {
            try
            {
                // Do not delete the logs for the current client process, since it's useful for debugging.
                if (Path.GetFileName(filePath).StartsWith(_currentWSLogFilePrefix))
                {
                    return false;
                }
                
                // We would have emitted this log at around the time of install/update. Hence, it should be in the beginning.
                var logFile = File.ReadLines(filePath).FirstOrDefault();
                // An empty file yields null and is kept.
                if (logFile == null)
                {
                    return false;
                }

                // Matches the {Properties} rendering of the Version enrichment. For example, {
                // Version: "5.10.2" } captures 5.10.2. The braces are literal because no
                // quantifier digits follow them.
                var versionRegex = "{ Version: \"([^\"]+)\" }";
                var versionMatches = Regex.Match(logFile, versionRegex);
                if (!versionMatches.Success)
                {
                    return false;
                }

                var version = versionMatches.Groups[1].Value;
                return _badLogEmittersPrefix.Exists(prefix => version.StartsWith(prefix));
            }
            catch (Exception)
            {
                // A read or match error emits 1 on the detection-failure metric and keeps the
                // file.
                Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.LogFilesCleanup, Common.Services.Metrics.MetricName.BadLogFileDetectionFailure, 1);
                Log.Error("Unable to detect if this is a bad log file");
                return false;
            }
        }

        private void DeleteBadLogFile(System.IO.FileInfo badLog)
        {
            try
            {
                // Instead of attempting to fix the bad log files, we direclty delete since its value is small.
                badLog.Delete();
                // The clean-up failure metric is 0 on success and 1 on failure, so its sum counts
                // failed deletions.
                Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.LogFilesCleanup, Common.Services.Metrics.MetricName.BadLogFileCleanUpFailure, 0);
            }
            catch (Exception)
            {
                Common.Services.Metrics.Metric.Emit(Common.Services.Metrics.Operation.LogFilesCleanup, Common.Services.Metrics.MetricName.BadLogFileCleanUpFailure, 1);
                Log.Info("Unable to delete bad log file");
            }
        }

        /// <summary>
        /// The forwarding methods pass message to the global Serilog logger as a template whose
        /// placeholders are filled from propertyValues in order.
        /// </summary>
        public void Error(string message, params object[] propertyValues)
        {
            Serilog.Log.Error(message, propertyValues);
        }

        public void Warning(string message, params object[] propertyValues)
        {
            Serilog.Log.Warning(message, propertyValues);
        }

        public void Info(string message, params object[] propertyValues)
        {
            Serilog.Log.Information(message, propertyValues);
        }

        public void Debug(string message, params object[] propertyValues)
        {
            Serilog.Log.Debug(message, propertyValues);
        }

        public void Verbose(string message, params object[] propertyValues)
        {
            Serilog.Log.Verbose(message, propertyValues);
        }

        public void ChangeLevel(LogLevel logLevel)
        {
            _clientLogLevel = logLevel;
            // The cast relies on LogLevel's numeric values lining up with Serilog's LogEventLevel,
            // which runs from Verbose = 0 to Fatal = 5.
            _loggingLevelSwitch.MinimumLevel = (Serilog.Events.LogEventLevel)logLevel;
        }

        /// <summary>
        /// Checking dcvLog again under the lock ensures only the first of several racing callers
        /// builds the logger. Later calls return at once.
        /// </summary>
        public void SetUpDCVLogging()
        {
            lock (_dcvLogsInitLock)
            {
                if (dcvLog != null)
                {
                    return;
                }
                // The file is placed at <AppDataFolder>/logs/WSP/WSP_<UTC
                // yyyy_MM_dd_HH_mm_ss>.log.
                var path = Path.Combine(
                        Path.Combine(_device.AppDataFolder, "logs"),
                        DefaultDcvFileName,
                        $"{DefaultDcvFileName}_{DateTime.UtcNow:yyyy_MM_dd_HH_mm_ss}.log"
                    );

                // No enrichers are added here. dcvTime is attached per event by DcvLog through
                // ForContext, so the line shows the time the caller supplied.
                var config = new LoggerConfiguration()
                                .MinimumLevel.ControlledBy(_dcvLoggingLevelSwitch)
                                .WriteTo.File(
                                    path,
                                    outputTemplate: "{dcvTime} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                                    fileSizeLimitBytes: 1024000,
                                    shared: true,
                                    rollOnFileSizeLimit: true,
                                    retainedFileCountLimit: 31);
                dcvLog = config.CreateLogger();
            }
        }

        /// <summary>
        /// The unlocked null check skips the lock on the common path, and SetUpDCVLogging repeats
        /// the check under the lock. Each event is stamped with time formatted as yyyy/MM/dd
        /// HH:mm:ss.fff. A level with no case below, such as Max, writes nothing.
        /// </summary>
        public void DcvLog(DateTime time, ProtocolLogLevel logLevel, string message, params object[] propertyValues)
        {
            if (dcvLog == null)
            {
                SetUpDCVLogging();
            }
            switch (logLevel)
            {
                case ProtocolLogLevel.Fatal:
                    dcvLog.ForContext("dcvTime", string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}", time)).Fatal(message, propertyValues);
                    break;
                case ProtocolLogLevel.Error:
                    dcvLog.ForContext("dcvTime", string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}", time)).Error(message, propertyValues);
                    break;
                case ProtocolLogLevel.Info:
                    dcvLog.ForContext("dcvTime", string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}", time)).Information(message, propertyValues);
                    break;
                case ProtocolLogLevel.Debug:
                    dcvLog.ForContext("dcvTime", string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}", time)).Debug(message, propertyValues);
                    break;
                case ProtocolLogLevel.Verbose:
                    dcvLog.ForContext("dcvTime", string.Format("{0:yyyy/MM/dd HH:mm:ss.fff}", time)).Verbose(message, propertyValues);
                    break;
            }
        }
    }
}
