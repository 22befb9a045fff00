/*
 * Runs the periodic upload of diagnostic log files. Start checks the region, user and admin
 * preferences, then claims the orchestrator running flag, and on Windows also takes a named mutex
 * so that only one process uploads. It then builds the listener and the publisher and subscribes
 * OnListenerEvent. Each listener event runs StartPublishLogFiles on the thread pool. That method
 * uses a second flag so that only one publish pass runs at a time, and skips the pass while an
 * older uploader process exists. Otherwise it uploads the eligible files from the logs folder and
 * from recognised auxiliary subfolders, archives each success, and reports failures as metrics
 * grouped by HTTP status code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Common.LogUploader
{
    public class LogUploaderOrchestrator : ILogUploaderOrchestrator
    {
        /// <summary>
        /// The default subfolder names under logs that are scanned; the match ignores case, so
        /// "DCV" matches "dcv".
        /// </summary>
        private static readonly HashSet<string> defaultAuxillaryLogTypes = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "wsp", "dcv", "pcoip" };
        /// <summary>
        /// When true, the top-level logs folder is skipped and only the auxiliary subfolders are
        /// scanned.
        /// </summary>
        private bool _auxillaryLogTypesOnly;
        private readonly IFileArchiver _fileArchiver;
        private readonly ISettingsInteractor _settingsInteractor;
        private readonly IDevice _device;
        private readonly IFileUploadEligibilityTracker _fileUploadEligibilityTracker;
        private readonly IDiagnosticUploaderListenerFactory _diagnosticUploaderListenerFactory;
        private readonly IDiagnosticUploadPublisherFactory _diagnosticUploaderPublisherFactory;

        private IDiagnosticUploaderListener diagnosticUploaderListener;
        private IDiagnosticPublisher diagnosticUploadPublisher;
        /// <summary>
        /// Guarded by publishLock; true while a publish pass is in progress.
        /// </summary>
        private bool isPublisherRunning;
        /// <summary>
        /// Guarded by orchestratorLock; true from a successful claim in Start until Stop or a
        /// failed Start clears it.
        /// </summary>
        private bool isOrchestratorRunning;
        /// <summary>
        /// Static, so it is shared across instances; Start creates a new Mutex object on each
        /// Windows run.
        /// </summary>
        private static Mutex logUploaderMutex = null;
        /// <summary>
        /// Start replaces this with the caller's set, and then that set's own comparer decides
        /// whether case matters.
        /// </summary>
        private HashSet<string> _auxillaryLogTypes = defaultAuxillaryLogTypes;
        private string _logUploaderMutexName = "WorkspacesClientDiagnosticLogUploaderMutex";

        private readonly object publishLock = new object();
        private readonly object orchestratorLock = new object();

        public LogUploaderOrchestrator(IDiagnosticUploaderListenerFactory diagnosticUploaderListenerFactory, IDiagnosticUploadPublisherFactory diagnosticUploadPublisherFactory, IFileArchiver fileArchiver, ISettingsInteractor settingsInteractor, IDevice device, IFileUploadEligibilityTracker fileUploadEligibilityTracker)
        {
            _diagnosticUploaderListenerFactory = diagnosticUploaderListenerFactory;
            _diagnosticUploaderPublisherFactory = diagnosticUploadPublisherFactory;
            _fileArchiver = fileArchiver;
            _settingsInteractor = settingsInteractor;
            _device = device;
            _fileUploadEligibilityTracker = fileUploadEligibilityTracker;
        }

        /// <summary>
        /// The mutex name and the auxiliary settings are stored before the enabled check, so they
        /// stay in place even when Start returns false.
        /// </summary>
        public bool Start(HashSet<string> auxillaryLogTypes = null, bool auxillaryLogTypesOnly = false, string logUploaderMutexName = null)
        {
            // Catching all exceptions since Start is called within core start service procedure and failing to verify if the log uploader is enabled should not be a blocking starting requirement
            bool runningFlagTaken = false;
            try
            {
                // A null or blank name keeps the current name.
                if (!String.IsNullOrWhiteSpace(logUploaderMutexName))
                {
                    _logUploaderMutexName = logUploaderMutexName;
                }

                _auxillaryLogTypesOnly = auxillaryLogTypesOnly;
                if (auxillaryLogTypes != null)
                {
                    _auxillaryLogTypes = auxillaryLogTypes;
                }

                // When uploads are disabled, Start returns before touching the running flag or the
                // mutex.
                if (!IsDiagnosticUploadEnabled())
                {
                    Log.Info($"Diagnostics uploading is not enabled, continuing without initializing the log uploader.");
                    return false;
                }

                lock (orchestratorLock)
                {
                    // A repeat Start returns true without creating or subscribing a second
                    // listener.
                    if (isOrchestratorRunning)
                    {
                        Log.Info($"Log uploader is already running, continuing without initializing another log uploader instance.");
                        return true;
                    }

                    isOrchestratorRunning = true;
                    // Records that this call set the flag, so the catch block only clears a flag
                    // it owns.
                    runningFlagTaken = true;
                }

                // The single instance mutex is only used on Windows
                if (_device.Platform.Equals("Windows", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Created without initial ownership; the WaitOne below is what acquires it.
                    // The name is system-wide, so separate client processes contend for it.
                    logUploaderMutex = new Mutex(false, _logUploaderMutexName);

                    // Waits up to three seconds for the mutex
                    if (!logUploaderMutex.WaitOne(TimeSpan.FromSeconds(3), false))
                    {
                        Log.Info($"Another instance of the log uploader is already running, continuing without initializing the log uploader");
                        // Returns true even though this instance will not upload;
                        // isOrchestratorRunning stays set, so later Start calls also return early
                        // until Stop clears it.
                        return true;
                    }
                }

                diagnosticUploaderListener = _diagnosticUploaderListenerFactory.CreateListener();
                // CreatePublisher throws when the region or registration is missing; the catch
                // below then resets the flag and tries to release the mutex.
                diagnosticUploadPublisher = _diagnosticUploaderPublisherFactory.CreatePublisher();

                // The handler is attached before the timer starts, so the first elapse is not
                // missed.
                diagnosticUploaderListener.LogUploadEvent += OnListenerEvent;
                diagnosticUploaderListener.StartListener();
                return true;
            }
            catch (Exception e)
            {
                Metric.Emit(Operation.DiagnosticsUploaderOrchestratorStart, MetricResult.Fault,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, e.ToString()), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("Exception occurred while starting the log uploader orchestrator with message: {message}. The log uploader will not run until it is started again", e.Message);

                // Clearing the flag lets a later Start try again.
                if (runningFlagTaken)
                {
                    lock (orchestratorLock)
                    {
                        isOrchestratorRunning = false;
                    }
                }

                try
                {
                    // ReleaseMutex throws an ApplicationException when the calling thread does not
                    // own the mutex, for example when the failure happened before WaitOne
                    // succeeded.
                    logUploaderMutex?.ReleaseMutex();
                    Log.Info($"Released log uploader mutex after catching exception in orchestrator Start()");
                }
                catch (ApplicationException appEx)
                {
                    Log.Error("Attempted to release the log uploader mutex from the wrong thread with message: {message}", appEx.Message);
                }

                return false;
            }
        }

        public void Stop()
        {
            try
            {
                lock (orchestratorLock)
                {
                    // The flag is cleared first, so a later Start is possible even if the teardown
                    // below throws.
                    isOrchestratorRunning = false;
                }

                // The listener is only detached and disposed, and the mutex only released, when it
                // reports that it had been started.
                if (diagnosticUploaderListener.StopListener())
                {
                    diagnosticUploaderListener.LogUploadEvent -= OnListenerEvent;
                    diagnosticUploaderListener.Dispose();
                    // A mutex is owned by the thread that acquired it, so calling Stop from a
                    // different thread than Start ends in the ApplicationException handler below.
                    logUploaderMutex?.ReleaseMutex();
                }
            }
            catch (ApplicationException e)
            {
                Metric.Emit(Operation.DiagnosticsUploaderStop, MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, e.ToString()), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("Attempted to release the log uploader mutex from the wrong thread with message: {message}", e.Message);
            }
            catch (Exception e)
            {
                Metric.Emit(Operation.DiagnosticsUploaderStop, MetricResult.Fault,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, e.ToString()), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("Exception raised while attempting to stop the log uploader orchestrator: {message}. The log uploader may continue to run.", e.Message);
            }

            // Logged whatever the outcome above.
            Log.Info($"Stopped the diagnostics log uploader.");
        }

        public void OnListenerEvent(object sender, EventArgs e)
        {
            try
            {
                // The task is not awaited, so the timer thread returns at once; failures inside it
                // never reach this catch, and StartPublishLogFiles handles its own. This catch
                // only sees errors raised while queuing the task.
                Task.Run(async () => await StartPublishLogFiles());
            }
            catch (Exception logUploaderException)
            {
                Log.Error("Exception occurred in log uploader Task.Run(): {exception}.", logUploaderException.ToString());
            }
        }

        protected internal async Task StartPublishLogFiles()
        {
            //enforces synchronous behavior
            try
            {
                // The check and the set happen under one lock, so overlapping triggers skip their
                // pass instead of uploading the same files at the same time.
                lock (publishLock)
                {
                    if (isPublisherRunning)
                    {
                        Log.Info($"Log upload publish process is already in progress, skipping this log upload publish attempt.");
                        return;
                    }

                    isPublisherRunning = true;
                }


                // The finally block clears the flag on this path too, so the next trigger checks
                // again.
                if (IsOldLogUploadProcessRunning())
                {
                    return;
                }

                await PublishEligibleFiles();
            }
            catch (WebException e)
            {
                // For web failures the WebException status is used as the metric reason; the other
                // handlers use fixed reason strings.
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, e.Status.ToString()), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("WebException occurred while publishing log files with error message: {message}.", e.Message);
            }
            catch (IOException e)
            {
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "IOException"), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("IOException occurred while publishing log files with error message: {message}.", e.Message);
            }
            catch (ValidationException e)
            {
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Error,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "ValidationException"), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("ValidationException occurred while publishing log files with error message: {message}.", e.Message);
            }
            catch (Exception e)
            {
                // Unclassified exceptions are reported as Fault; the typed ones above are reported
                // as Error.
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Fault,
                    new KeyValuePair<Dimension, string>(Dimension.Reason, "GenericException"), new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, e.Message));
                Log.Error("Exception occurred while publishing log files with error message: {message}.", e.Message);
            }
            finally
            {
                lock (publishLock)
                {
                    isPublisherRunning = false;
                }
            }
        }

        private async Task PublishEligibleFiles()
        {
            // Files are uploaded one at a time in list order; an exception from PublishFile ends
            // the pass and skips the summary, and files archived before it stay archived.
            var filesEligibleForUpload = GetFilesEligibleForUpload();

            int logUploadSuccessCount = 0;
            // Maps each failing status code to how many files got it; for example two 403
            // responses and one 503 give {403:2, 503:1}.
            Dictionary<int, int> uploadFailureStatusCodes = new Dictionary<int, int>();

            foreach (var logFile in filesEligibleForUpload)
            {
                HttpStatusCode httpStatusCode = await this.diagnosticUploadPublisher.PublishFile(logFile);

                if (IsHttpResponseSuccessful(httpStatusCode))
                {
                    // Only 2xx results write the archive marker, so failed files stay eligible on
                    // the next pass.
                    _fileArchiver.ArchiveTransmittedFile(logFile);
                    logUploadSuccessCount++;
                }
                else
                {
                    if (uploadFailureStatusCodes.ContainsKey((int)httpStatusCode))
                    {
                        uploadFailureStatusCodes[(int)httpStatusCode]++;
                    }
                    else
                    {
                        uploadFailureStatusCodes.Add((int)httpStatusCode, 1);
                    }
                }
            }

            // With no eligible files, 0 equals 0 and the dictionary is empty, so an empty pass
            // takes this branch.
            if (logUploadSuccessCount == filesEligibleForUpload.Count() && uploadFailureStatusCodes.Count == 0)
            {
                // Publishing zero logs is a common/expected case, don't emit a Success count of 0 in this scenario
                if (filesEligibleForUpload.Count() > 0)
                {
                    Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Success);
                }
                Log.Info("Successfully uploaded {successCount} out of {eligibleFileCount} uploadable log file(s) to S3", logUploadSuccessCount, filesEligibleForUpload.Count());
            }
            else
            {
                // The codes are logged as "key:count" pairs, for example "403:2,503:1".
                Log.Error("Partially uploaded {successCount} out of {eligibleFileCount} uploadable log file(s) to S3 with status codes: {statusCodes}", logUploadSuccessCount, filesEligibleForUpload.Count(), string.Join(",", uploadFailureStatusCodes.Select(pair => $"{pair.Key}:{pair.Value}")));
                ReportPublishFailureStatistics(uploadFailureStatusCodes);
            }
        }

        private List<string> GetFilesEligibleForUpload()
        {
            string logPath = Path.Combine(_device.AppDataFolder, "logs");
            // When only auxiliary logs are wanted, the list starts empty and the top-level folder
            // is not read.
            List<string> logFilesToUpload = _auxillaryLogTypesOnly ? new List<string>() : _fileUploadEligibilityTracker.FindEligibleFilesToPublish(logPath);

            // Continue to always check the auxillary log folders periodically (including when the primary toggle is off - to support logging state changes after-the-fact)
            foreach (var subDirectory in Directory.GetDirectories(logPath))
            {
                var directory = new DirectoryInfo(subDirectory);

                // Only direct subfolders whose names are in the set are scanned, using the set's
                // comparer; the value returned through out is not used.
                if (_auxillaryLogTypes.TryGetValue(directory.Name, out var type))
                {
                    var directoryLogFilesToUpload = _fileUploadEligibilityTracker.FindEligibleFilesToPublish(subDirectory);
                    logFilesToUpload.AddRange(directoryLogFilesToUpload);
                }
            }

            return logFilesToUpload;
        }

        private void ReportPublishFailureStatistics(Dictionary<int, int> uploadFailureStatusCodes)
        {
            Dictionary<int, int> httpFaultStatusCodes = new Dictionary<int, int>();
            Dictionary<int, int> httpErrorStatusCodes = new Dictionary<int, int>();

            foreach (var pair in uploadFailureStatusCodes)
            {
                // Codes of 500 or above count as Fault; every other code, including 4xx and
                // non-2xx codes below 400, counts as Error. With {403:2, 503:1}, one Error metric
                // carries "403:2" and one Fault metric carries "503:1".
                if (pair.Key >= 500)
                {
                    httpFaultStatusCodes.Add(pair.Key, pair.Value);
                }
                else
                {
                    httpErrorStatusCodes.Add(pair.Key, pair.Value);
                }
            }

            if (httpErrorStatusCodes.Count > 0)
            {
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Error,
                        new KeyValuePair<Dimension, string>(Dimension.Reason, "PartialLogUpload"),
                        new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, $"HTTP error occurred during log upload with codes: {string.Join(",", httpErrorStatusCodes.Select(pair => $"{pair.Key}:{pair.Value}"))}"));
            }

            if (httpFaultStatusCodes.Count > 0)
            {
                Metric.Emit(Operation.DiagnosticLogUploadFilePublish, MetricResult.Fault,
                        new KeyValuePair<Dimension, string>(Dimension.Reason, "PartialLogUpload"),
                        new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, $"Service level fault occurred during log upload with codes: {string.Join(",", httpFaultStatusCodes.Select(pair => $"{pair.Key}:{pair.Value}"))}"));
            }
        }

        private bool IsHttpResponseSuccessful(HttpStatusCode httpStatusCode)
        {
            // Only 200 to 299 count as success, so 204 passes and 304 fails.
            if ((int)httpStatusCode >= 200 && (int)httpStatusCode < 300)
            {
                return true;
            }

            Log.Error("Log uploader upload file failed with HTTP Status Code of {statusCode}", httpStatusCode.ToString());
            return false;
        }

        /// <summary>
        /// Determines whether log upload is enabled by admin and user. Impacts whether log uploader will run against logs and publish to S3 period.
        /// </summary>
        private bool IsDiagnosticUploadEnabled()
        {
            var region = _settingsInteractor.GetCurrentRegion();

            // With no region, uploads are off and the user and admin settings are not read.
            if (region == null)
            {
                return false;
            }

            var regionPreference = region.IsLogUploadEnabled;
            var userPreference = _settingsInteractor.GetUserAutoLogUploadSetting();
            // .Result blocks the calling thread until the admin setting is known; a failure
            // surfaces as an AggregateException, which Start's catch handles.
            var adminPreference = _settingsInteractor.GetAdminAutoLogUploadSettingAsync().Result;

            Log.Info("Diagnostic log upload preference settings: Region Preference [{regionPreference}], User Preference [{userPreference}], Admin Preference [{adminPreference}]", regionPreference, userPreference, adminPreference);
            // All three preferences must be true.
            return regionPreference && userPreference && adminPreference;
        }

        private bool IsOldLogUploadProcessRunning()
        {
            // Matches by process name without the extension, across the local machine; any match
            // at all skips the pass.
            Process[] workspacesLogUploaderProcessCollection = Process.GetProcessesByName("WorkspacesClientDiagnosticUploader");

            if (workspacesLogUploaderProcessCollection.Length != 0)
            {
                Log.Info($"Older log uploader process is currently running, skipping this upload trigger.");
                return true;
            }

            return false;
        }

    }
}
