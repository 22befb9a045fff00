/*
 * Manages the log folder under the device data folder: logging setup, zip export, size-based
 * cleanup and crash reporting. Export takes two steps: ExtractLog opens a save-document picker,
 * and the chosen document later reaches SaveLogs, which disables the logging settings UI, zips the
 * folder on a worker thread and reports the outcome with a toast. CheckFolderSize sums the folder
 * recursively and deletes all of it once it grows past the limit. The uncaught-exception handler
 * reports a crash with whatever device and region it could resolve.
 */
using Android.Content;
using Android.Widget;
using System;
using System.IO;
using Java.IO;
using System.Threading.Tasks;
using AndroidX.Core.Content;
using AndroidX.Core.App;
using Android;
using Android.Content.PM;
using WorkSpacesClient.Common.Extensions;
using File = Java.IO.File;
using Java.Util.Zip;
using Serilog;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using Log = WorkSpacesClient.Common.Infrastructure.Diagnostics.Log;
using WorkSpacesClient.Droid.Infrastructure;
using WorkSpacesClient.Common.Services;
using CrashReporter = WorkSpacesClient.Common.Services.CrashReporter;
using WorkSpacesClient.Common.UseCases.SettingUseCase;

namespace WorkSpacesClient.Droid.Util
{
    public static class LoggingUtils
    {
        public const string LOG_TAG = "WorkSpacesClient";

        private const string ZIP_FILE_TYPE = "application/zip";
        private const string ZIP_FILE_NAME = "logs.zip";

        /// <summary>
        /// Compared against summed file lengths in bytes, so the limit is 100,000,000 bytes, about
        /// 95 MiB.
        /// </summary>
        private const long MAX_LOG_FILE_LIMIT = 100_000_000;

        public class UncaughtExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
        {
            private readonly DroidBootstrap _bootstrap;

            public UncaughtExceptionHandler(DroidBootstrap bootstrap) : base()
            {
                _bootstrap = bootstrap;
            }

            public void UncaughtException(Java.Lang.Thread thread, Java.Lang.Throwable throwable)
            {
                WorkSpacesClient.Common.Entity.Region region = null;
                WorkSpacesClient.Common.Infrastructure.IDevice device = null;
                Android.Util.Log.Debug(LOG_TAG, "Handling uncaught exception");

                // If resolving the device or the region throws a Java exception, the crash is
                // still reported, with whichever of the two stayed null.
                try
                {
                    device = _bootstrap.Resolve<WorkSpacesClient.Common.Infrastructure.IDevice>();
                    var settingsInteractor = _bootstrap.Resolve<ISettingsInteractor>();
                    region = settingsInteractor.GetCurrentRegion();
                } catch (Java.Lang.Exception ex)
                {
                    Android.Util.Log.Error(LOG_TAG, $"Failed to get crash components {ex}");
                }
                UnhandledExceptionHandler.Report(throwable, CrashReporter.DeviceType.WorkSpacesSingularityAndroid, device, region, false, true);
                throw throwable;
            }
        }

        /// <summary>
        /// Asks the user where to save the zip; the result arrives in the activity with request
        /// code SAVE_ZIP_FILE_REQUEST_CODE, which is expected to call SaveLogs.
        /// </summary>
        public static async void ExtractLog(MainActivity activity)
        {
            var logPath = new File(GetLogPath(activity));
            // Listing runs on a worker thread; when it yields no files the user gets a toast and
            // no save dialog opens.
            File[] files = await Task.Run(() => logPath.ListFiles());
            if (files.IsNullOrEmpty())
            {
                Toast.MakeText(activity, Resource.String.log_toast_log_not_exist, ToastLength.Short).Show();
                return;
            }
            // The create-document picker lets the user choose a location and name, prefilled as
            // logs.zip with the zip MIME type; the chosen Uri comes back in the result Intent's
            // Data.
            var intent = new Intent(Intent.ActionCreateDocument);
            intent.AddCategory(Intent.CategoryOpenable);
            intent.SetType(ZIP_FILE_TYPE);
            intent.PutExtra(Intent.ExtraTitle, ZIP_FILE_NAME);
            activity.StartActivityForResult(intent, MainActivity.SAVE_ZIP_FILE_REQUEST_CODE);
        }

        public static async void SaveLogs(MainActivity activity, Intent data)
        {
            // The settings UI stays disabled for the whole export, and LoggingTask holds the
            // running zip task until it finishes, when it is reset to null.
            activity.CurrentLoggingSettingFragment?.SetUiEnabled(false);
            activity.LoggingTask = Task.Run(() => ZipFolder(activity, data));
            var result = await activity.LoggingTask;
            activity.LoggingTask = null;
            // ZipFolder's result picks the message: true shows the saved toast and false the
            // failure toast.
            Toast.MakeText(activity, result ? Resource.String.log_toast_log_saved : Resource.String.log_toast_log_fail, ToastLength.Long).Show();
            activity.CurrentLoggingSettingFragment?.SetUiEnabled(true);
        }

        /// <summary>
        /// Returns false on any Java or IO exception so the caller shows the failure toast; streams
        /// are closed in either case.
        /// </summary>
        private static bool ZipFolder(MainActivity activity, Intent data)
        {
            Android.Net.Uri uri = data.Data;
            var rootFile = new File(GetLogPath(activity));

            Stream os = null;
            ZipOutputStream zipOutput = null;
            try
            {
                os = activity.ContentResolver.OpenOutputStream(uri, "w");
                zipOutput = new ZipOutputStream(os);
                // Passing the root path length makes entry names relative to the logs folder: for
                // root P, the file P/session/app.log becomes entry session/app.log.
                ZipSubFolder(zipOutput, rootFile, rootFile.Path.Length);
                return true;
            }
            catch (System.Exception e) when (e is Java.Lang.Exception || e is System.IO.IOException)
            {
                Log.Error($"Exception when zipping log folder {e}");
                return false;
            }
            finally
            {
                // The zip stream is closed first, which finishes the archive by writing its
                // central directory; closing only the destination stream would leave an incomplete
                // zip.
                if (zipOutput != null)
                {
                    zipOutput.Close();
                }
                if (os != null)
                {
                    os.Close();
                }
            }
        }

        private static void ZipSubFolder(ZipOutputStream zipOutput, File folder, int basePathLength)
        {
            const int BUFFER_SIZE = 4096;
            // Subfolders recurse with the same base length, so nested files keep their subfolder
            // in the entry name; folders with no files add no entries.
            File[] files = folder.ListFiles();
            if (files.IsNullOrEmpty())
            {
                return;
            }

            foreach (File f in files)
            {
                if (f.IsDirectory)
                {
                    ZipSubFolder(zipOutput, f, basePathLength);
                    continue;
                }
                // Each file is copied in 4096-byte chunks until Read returns -1, writing only the
                // bytes read: a 10,000-byte file goes as 4096, 4096 and 1808.
                var buffer = new byte[BUFFER_SIZE];
                var path = f.Path;
                var unprefixedPath = path.Substring(basePathLength + 1);
                var fileInputStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                var fileInput = new BufferedInputStream(fileInputStream, BUFFER_SIZE);
                var entry = new ZipEntry(unprefixedPath);
                // Keeps the file's last-modified time on the zip entry.
                entry.Time = f.LastModified();
                zipOutput.PutNextEntry(entry);
                int total;
                while ((total = fileInput.Read(buffer, 0, BUFFER_SIZE)) != -1)
                {
                    zipOutput.Write(buffer, 0, total);
                }
                fileInput.Close();
                zipOutput.CloseEntry();
                fileInputStream.Close();
            }
        }

        public static async void CheckFolderSize(MainActivity activity)
        {
            var logPath = new File(GetLogPath(activity));
            // Sizing runs off the UI thread, and cleanup happens only when the total is strictly
            // above the limit: files of 40, 50 and 20 million bytes sum to 110,000,000 and trigger
            // it.
            var totalSize = await Task.Run(() => GetFolderSize(logPath));
            Android.Util.Log.Debug(LOG_TAG, $"The log folder size {totalSize}");
            if (totalSize > MAX_LOG_FILE_LIMIT)
            {
                Android.Util.Log.Info(LOG_TAG, "Cleaning up log");
                // This removes the whole log folder, not only the oldest files.
                RemoveLog(activity);
            }
        }

        private static long GetFolderSize(File directory)
        {
            long length = 0;
            if (directory.ListFiles().IsNullOrEmpty())
            {
                return length;
            }
            // Sums file lengths and adds each nested folder's total recursively.
            foreach (var file in directory.ListFiles())
            {
                if (file.IsFile)
                {
                    length += file.Length();
                }
                else
                {
                    length += GetFolderSize(file);
                }
            }
            return length;
        }

        public static void RemoveLog(MainActivity activity)
        {
            File rootFile = new File(GetLogPath(activity));
            // Deletion runs on a worker thread and is not awaited, so this returns before the
            // files are gone.
            Task.Run(() => RemoveLogImpl(rootFile));
        }

        private static void RemoveLogImpl(File file)
        {
            // Children are deleted first because a directory can only be deleted once empty; the
            // root logs folder is deleted last as well.
            if (file.IsDirectory)
            {
                var subFiles  = file.ListFiles();
                if (!subFiles.IsNullOrEmpty())
                {
                    foreach (File f in subFiles)
                    {
                        RemoveLogImpl(f);
                    }
                }
            }
            file.Delete();
        }

        /// <summary>
        /// With the flag on, the general level is Debug and the protocol level Info; off, they are
        /// Information and Error, and output always goes to the Android log tagged with LOG_TAG.
        /// </summary>
        public static void SetupLogging(bool l3LoggingEnabled)
        {
            Log.SetProtocolLogLevel(l3LoggingEnabled ? Common.Infrastructure.Diagnostics.ProtocolLogLevel.Info : Common.Infrastructure.Diagnostics.ProtocolLogLevel.Error);
            Log.SetUp(l3LoggingEnabled ? Common.Infrastructure.Diagnostics.LogLevel.Debug : Common.Infrastructure.Diagnostics.LogLevel.Information,
                new global::Serilog.LoggerConfiguration().WriteTo.AndroidLog().Enrich.WithProperty("SourceContext", LOG_TAG), l3LoggingEnabled);
        }

        private static string GetLogPath(MainActivity activity)
        {
            // "logs" is appended directly, so AppDataFolder must already end with a path
            // separator.
            return $"{activity.Bootstrap.Device.AppDataFolder}logs";
        }
    }
}
