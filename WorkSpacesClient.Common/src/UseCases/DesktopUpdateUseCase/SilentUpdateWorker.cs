/*
 * Polls an update feed, downloads a newer installer, checks its signature and runs it silently
 * through msiexec, repeating every 15 seconds until an install is seen to match the running
 * version. CheckForUpdates drives the loop: ShouldCheckForUpdate limits how often the feed is
 * read, CheckAndDownloadUpdate fills _pendingUpdate and fetches the installer, and
 * TryInstallUpdate installs it once the client process and Windows Installer are both idle. The
 * fields _pendingUpdate, _nextUpdateCheckInterval and _updateDownloadTime carry state between
 * these steps and across loop passes. In an all-user context a successful install starts the
 * service again and ends the current process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Helpers;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Services;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.Services.ResumableDownload;
using WorkSpacesClient.Common.UseCases.CommonGateways.HttpClientWorker;
using Process = System.Diagnostics.Process;

namespace WorkSpacesClient.Common.UseCases.DesktopUpdateUseCase
{
	public class SilentUpdateWorker : IDesktopUpdateWorker
	{
		/// <summary>
		/// Feed data for one pending update; the three nullable limits are null when the feed item
		/// leaves them out and are passed unchanged to the resumable download.
		/// </summary>
		private class UpdateInfo
		{
			public string DownloadUrl { get; set; }

			public Version Version { get; set; }

			public string DsaSignature { get; set; }

			public int? MaxInitialDelayMinutes { get; set; }

			public long? InstallerSizeBytes { get; set; }

			public long? MaxDownloadBytesPerSecond { get; set; }
		}

		private readonly IHttpClientWorker _httpClientWorker;

		private readonly IAppConfig _appConfig;

		private readonly IFileValidator _fileValidator;

		private readonly IResumableDownloadService _resumableDownloadService;

		/// <summary>
		/// Machine-wide TEMP root under which installers are stored per user context and version;
		/// CleanUpDownloadedUpdates deletes everything below it.
		/// </summary>
		private readonly string _installDataPath;

		private string _feedUrl;

		/// <summary>
		/// The update found by the last feed check; null means there is nothing to download or
		/// install. It is cleared on a failed download, a bad signature or a successful install, so
		/// the install step then does nothing until the next check.
		/// </summary>
		private UpdateInfo _pendingUpdate;

		/// <summary>
		/// Set only when the installer was downloaded in this process, so the install-delay metric
		/// is skipped for an installer that was already on disk.
		/// </summary>
		private DateTime? _updateDownloadTime;

		/// <summary>
		/// Starting at MinValue means the first blocked state is always reported; see
		/// ShouldEmitBlockedMetric.
		/// </summary>
		private DateTime _lastWorkSpacesBlockedMetricEmission = DateTime.MinValue;

		private DateTime _lastInstallerBlockedMetricEmission = DateTime.MinValue;

		/// <summary>
		/// MinValue makes the first ShouldCheckForUpdate call return true, so the feed is read on
		/// the loop's first pass.
		/// </summary>
		private DateTime _lastUpdateCheck = DateTime.MinValue;

		/// <summary>
		/// Raised to the extended interval after download failures that call for a longer cooldown,
		/// and reset to the standard one after other failures and after success.
		/// </summary>
		private TimeSpan _nextUpdateCheckInterval = TimeSpan.FromMinutes(Services.DownloadPolicy.StandardUpdateCheckIntervalMinutes);

		private readonly TimeSpan _blockedMetricInterval = TimeSpan.FromMinutes(15.0);

		/// <summary>
		/// Pause between loop passes in CheckForUpdates; install attempts are retried at this pace,
		/// while the feed is only read once per _nextUpdateCheckInterval.
		/// </summary>
		private const int INSTALLATION_CHECK_INTERVAL_SEC = 15;

		private const string ALL_USER = "all";

		private const string PER_USER_INSTALL_ARG = "ALLUSERS=2 MSIINSTALLPERUSER=1";

		private const string PER_MACHINE_INSTALL_ARG = "ALLUSERS=1";

		private const string DOWNLOADED_SENTINEL = "downloaded";

		private const string AMAZON_WORKSPACES_MSI = "Amazon+WorkSpaces.msi";

		private const string MSI_EXEC_LOG = "msiexec.log";

		private const string UPDATING_EXTENSION = ".updating";

		private const string SERVICE_NAME = "WorkSpacesService";

		private const string MSI_EXECUTE_MUTEX_NAME = "Global\\_MSIExecute";

		/// <summary>
		/// 600000 ms is 10 minutes, the wait for msiexec in LaunchInstallerFromDirectory.
		/// </summary>
		private const int MSI_INSTALL_TIMEOUT_MS = 600000;

		private const int ERROR_SERVICE_ALREADY_RUNNING = 1056;

		private const int ERROR_INSTALL_ALREADY_RUNNING = 1618;

		public SilentUpdateWorker(IHttpClientWorker httpClientWorker, IAppConfig appConfig, IFileValidator fileValidator, IResumableDownloadService resumableDownloadService)
		{
			_httpClientWorker = httpClientWorker;
			_appConfig = appConfig;
			_fileValidator = fileValidator;
			_resumableDownloadService = resumableDownloadService;
			// Reads TEMP from the machine environment, not the process one, so every user context
			// resolves the same root.
			_installDataPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.Machine), "Amazon Web Services", "Amazon WorkSpaces", "Updates");
		}

		/// <summary>
		/// Stores the feed and starts the polling loop; CheckForUpdates returns to the caller at
		/// its first await. SetFeedURL below only stores the URL, for use by a loop that is already
		/// running.
		/// </summary>
		public void RefreshFeedURL(string feedUrl)
		{
			_feedUrl = feedUrl;
			CheckForUpdates();
		}

		public void SetFeedURL(string feedUrl)
		{
			_feedUrl = feedUrl;
		}

		/// <summary>
		/// Runs until UpdateInstalled returns true. Exceptions from checking, downloading or
		/// installing are logged and counted here, and the loop then waits and tries again. As an
		/// async void method it hands no task or error back to the caller.
		/// </summary>
		public async void CheckForUpdates()
		{
			while (true)
			{
				try
				{
					if (ShouldCheckForUpdate())
					{
						await CheckAndDownloadUpdate();
					}
					// Runs on every pass, not only after a check, so a download from an earlier
					// pass is installed as soon as nothing blocks it.
					await TryInstallUpdate();
					if (UpdateInstalled())
					{
						break;
					}
				}
				catch (Exception ex)
				{
					Log.Error("Exception encountered during update process: {0}", ex.Message);
					Metric.Emit(Operation.CheckForUpdates, MetricName.CheckForUpdatesError, 1f, new KeyValuePair<Dimension, string>(Dimension.ExceptionMessage, ex.Message));
				}
				await Task.Delay(TimeSpan.FromSeconds(INSTALLATION_CHECK_INTERVAL_SEC));
			}
		}

		/// <summary>
		/// Example: if the interval were 60 minutes and a check ran at 10:00, passes from 10:00:15
		/// through 10:59:45 return false, and the pass at 11:00 reads the feed again and moves the
		/// mark.
		/// </summary>
		private bool ShouldCheckForUpdate()
		{
			if (DateTime.UtcNow - _lastUpdateCheck >= _nextUpdateCheckInterval)
			{
				_lastUpdateCheck = DateTime.UtcNow;
				return true;
			}
			return false;
		}

		private async Task CheckAndDownloadUpdate()
		{
			try
			{
				// Cleared first so that if CheckForNewUpdate throws, no update from an earlier
				// check stays pending.
				_pendingUpdate = null;
				_pendingUpdate = await CheckForNewUpdate();
				if (_pendingUpdate == null)
				{
					Log.Info("No update available");
				}
				else if (!(await DownloadUpdate()))
				{
					// Dropping the update after a failed download or bad signature makes
					// TryInstallUpdate on this pass return at once.
					_pendingUpdate = null;
					Log.Debug("Unable to download the installer");
				}
				else
				{
					Log.Info("Downloaded the update package");
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error checking for updates: " + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Emits a heartbeat on every feed read. It returns null unless the feed reports a newer
		/// version together with a URL and a signature, since all three are needed later for
		/// download and validation.
		/// </summary>
		private async Task<UpdateInfo> CheckForNewUpdate()
		{
			Log.Debug("Checking for updates...");
			Metric.Emit(Operation.CheckForUpdates, MetricName.CheckForUpdatesHeartBeat, 1f);
			var (isAvailable, downloadUrl, version, dsaSignature, maxInitialDelayMinutes, installerSizeBytes, maxDownloadBytesPerSecond) = await IsUpdateAvailable();
			if (!isAvailable || string.IsNullOrWhiteSpace(downloadUrl) || version == null || string.IsNullOrWhiteSpace(dsaSignature))
			{
				return null;
			}
			return new UpdateInfo
			{
				DownloadUrl = downloadUrl,
				Version = version,
				DsaSignature = dsaSignature,
				MaxInitialDelayMinutes = maxInitialDelayMinutes,
				InstallerSizeBytes = installerSizeBytes,
				MaxDownloadBytesPerSecond = maxDownloadBytesPerSecond
			};
		}

		private async Task TryInstallUpdate()
		{
			if (_pendingUpdate == null)
			{
				return;
			}
			try
			{
				// The install is put off while any process with the configured name runs; the pass
				// returns, and the next pass 15 seconds later tries again.
				if (IsWorkSpacesRunning())
				{
					if (ShouldEmitBlockedMetric(ref _lastWorkSpacesBlockedMetricEmission))
					{
						Log.Info("Installation blocked as user is using workspaces");
						Metric.Emit(Operation.InstallUpdate, MetricName.UpdateBlockedByRunningWorkSpaces, 1f);
					}
					return;
				}
				if (IsWindowsInstallerBusy())
				{
					if (ShouldEmitBlockedMetric(ref _lastInstallerBlockedMetricEmission))
					{
						Log.Info("Installation deferred: another Windows Installer transaction is in progress.");
						Metric.Emit(Operation.InstallUpdate, MetricName.UpdateBlockedByInstallerInProgress, 1f);
					}
					return;
				}
				// Same path that DownloadUpdate wrote to, since both derive it from the pending
				// version and the user context.
				string installDataPath = GetInstallDataPath(_pendingUpdate.Version);
				string msiPath = Path.Combine(installDataPath, "Amazon+WorkSpaces.msi");
				// Checked again before each install, so a file changed on disk after download is
				// not run. On a mismatch the whole download root is removed, and the update is
				// dropped until the next feed check finds it again.
				if (!_fileValidator.Validate(msiPath, _pendingUpdate.DsaSignature))
				{
					Log.Error("Not installing the update because the signatures don't match.");
					_pendingUpdate = null;
					CleanUpDownloadedUpdates();
					Metric.Emit(Operation.ValidateUpdate, MetricName.InvalidInstallerSignature, 1f);
				}
				else
				{
					await InstallUpdate(installDataPath, msiPath);
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error installing update: " + ex.Message);
				throw;
			}
		}

		/// <summary>
		/// Rate-limits blocked logs and metrics per cause, with the field passed by ref recording
		/// the last emission. Example: when blocked from 10:00 onward, it returns true at 10:00,
		/// false on every 15-second pass until 10:15, then true again.
		/// </summary>
		private bool ShouldEmitBlockedMetric(ref DateTime lastBlockedMetricEmission)
		{
			if (DateTime.UtcNow - lastBlockedMetricEmission >= _blockedMetricInterval)
			{
				lastBlockedMetricEmission = DateTime.UtcNow;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Downloads to root\(user or all)\version and writes a marker file once the download
		/// succeeds. If the marker already exists, the download is skipped and only the signature
		/// is checked. Returns false on a failed download or a bad signature, so the caller drops
		/// the update.
		/// </summary>
		private async Task<bool> DownloadUpdate()
		{
			try
			{
				string installDataPath = GetInstallDataPath(_pendingUpdate.Version);
				string msiPath = Path.Combine(installDataPath, "Amazon+WorkSpaces.msi");
				string sentinelPath = Path.Combine(installDataPath, "downloaded");
				if (!File.Exists(sentinelPath))
				{
					Log.Info(string.Format("Downloading {0} installer via ResumableDownloadService", _pendingUpdate.Version));
					if (!Directory.Exists(installDataPath))
					{
						Directory.CreateDirectory(installDataPath);
					}
					// The delay, expected size and rate limit come from the feed item and may be
					// null.
					DownloadResult downloadResult = await _resumableDownloadService.DownloadAsync(_pendingUpdate.DownloadUrl, msiPath, _pendingUpdate.MaxInitialDelayMinutes, _pendingUpdate.InstallerSizeBytes, _pendingUpdate.MaxDownloadBytesPerSecond).ConfigureAwait(continueOnCapturedContext: false);
					if (!downloadResult.Success)
					{
						Log.Warning(string.Format("Download failed: {0} - {1}", downloadResult.FailureReason?.FailureType, downloadResult.ErrorMessage));
						Metric.Emit(Operation.DownloadUpdate, MetricName.DownloadUpdateError, 1f, new KeyValuePair<Dimension, string>(Dimension.FailureCategory, downloadResult.FailureReason?.FailureType.ToString() ?? "Unknown"), new KeyValuePair<Dimension, string>(Dimension.ErrorCode, downloadResult.FailureReason?.GetErrorCode() ?? "UNEXPECTED"), new KeyValuePair<Dimension, string>(Dimension.TotalAttempts, downloadResult.TotalAttempts.ToString()));
						// Only failure reasons that ask for it stretch the next feed check to the
						// extended interval; any other failure goes back to the standard one.
						if (downloadResult.FailureReason != null && downloadResult.FailureReason.RequiresExtendedCooldown())
						{
							int extendedCooldownHours = Services.DownloadPolicy.ExtendedUpdateCheckIntervalHours;
							_nextUpdateCheckInterval = TimeSpan.FromHours(extendedCooldownHours);
							Log.Info(string.Format("Extended cooldown set: next update check in {0} hours", extendedCooldownHours));
						}
						else
						{
							_nextUpdateCheckInterval = TimeSpan.FromMinutes(Services.DownloadPolicy.StandardUpdateCheckIntervalMinutes);
						}
						return false;
					}
					Metric.Emit(Operation.DownloadUpdate, MetricName.DownloadCompleted, 1f, new KeyValuePair<Dimension, string>(Dimension.TotalAttempts, downloadResult.TotalAttempts.ToString()));
					if (downloadResult.DownloadDurationSeconds.HasValue)
					{
						Metric.Emit(Operation.DownloadUpdate, MetricName.DownloadDuration, (float)downloadResult.DownloadDurationSeconds.Value);
					}
					_nextUpdateCheckInterval = TimeSpan.FromMinutes(Services.DownloadPolicy.StandardUpdateCheckIntervalMinutes);
					// The marker is written only after a successful download, so an interrupted
					// download leaves no marker and is attempted again on the next check.
					StreamWriter streamWriter = new StreamWriter(sentinelPath, append: false, Encoding.UTF8);
					try
					{
						streamWriter.WriteLine(Path.GetFileName(sentinelPath));
					}
					finally
					{
						streamWriter?.Dispose();
					}
					_updateDownloadTime = DateTime.UtcNow;
				}
				// Runs both for a fresh download and for one found through the marker.
				if (!_fileValidator.Validate(msiPath, _pendingUpdate.DsaSignature))
				{
					CleanUpDownloadedUpdates();
					Log.Error("Not installing the update because the signatures don't match.");
					Metric.Emit(Operation.ValidateUpdate, MetricName.InvalidInstallerSignature, 1f);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				Log.Error(string.Format("Error downloading update: Type: {0}, Message: {1}", ex.GetType().Name, ex.Message));
				// Resets the check interval before rethrowing, so an earlier extended cooldown
				// does not carry over into the next check.
				_nextUpdateCheckInterval = TimeSpan.FromMinutes(Services.DownloadPolicy.StandardUpdateCheckIntervalMinutes);
				throw;
			}
		}

		/// <summary>
		/// Flushes metrics before launching the installer, because the installer may end this
		/// process. _pendingUpdate is cleared only when the install reports success, so a timeout
		/// or failure is tried again on a later pass.
		/// </summary>
		private async Task InstallUpdate(string destinationPath, string installerPath)
		{
			Log.Info(string.Format("Installing WorkSpaces {0}", _pendingUpdate.Version));
			if (_updateDownloadTime.HasValue)
			{
				TimeSpan timeSpan = DateTime.UtcNow - _updateDownloadTime.Value;
				// Seconds from download to install; for example, downloaded at 10:00 and installed
				// at 12:30 gives 9000. It is emitted once, and then the time is cleared.
				Metric.Emit(Operation.InstallUpdate, MetricName.UpdateInstallationDelay, (float)timeSpan.TotalSeconds);
				_updateDownloadTime = null;
			}
			Metric.Flush();
			if (this.LaunchInstallerFromDirectory(installerPath, Path.Combine(destinationPath, "msiexec.log"), _appConfig.IsAllUserContext))
			{
				_pendingUpdate = null;
			}
		}

		/// <summary>
		/// Returns isAvailable true only when the feed version is strictly greater than the running
		/// product version. For example, running 5.0.0 with feed 5.1.0 gives true, while an equal
		/// or lower feed version gives false. A missing feed URL or an unparsable product version
		/// returns false without any request, and a failed feed request is counted and rethrown.
		/// </summary>
		private async Task<(bool isAvailable, string downloadUrl, Version version, string dsaSignature, int? maxInitialDelayMinutes, long? installerSizeBytes, long? maxDownloadBytesPerSecond)> IsUpdateAvailable()
		{
			if (string.IsNullOrWhiteSpace(_feedUrl) || !Version.TryParse(_appConfig.ProductVersion, out var currentVersion))
			{
				return (isAvailable: false, downloadUrl: string.Empty, null, dsaSignature: string.Empty, maxInitialDelayMinutes: null, installerSizeBytes: null, maxDownloadBytesPerSecond: null);
			}
			Log.Info(string.Format("Checking for updates, current version: {0}", currentVersion));
			string xml;
			try
			{
				xml = await _httpClientWorker.GetAsync(_feedUrl).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception ex)
			{
				Metric.Emit(Operation.CheckForUpdates, MetricName.FeedUrlUnreachable, 1f);
				Log.Error("Error reading the feed url: " + ex.Message);
				throw;
			}
			// Null-conditional access turns XML that lacks a channel or item into the
			// missing-enclosure case below.
			rssChannelItem rssChannelItem = ParseHelpers.ParseXml<rss>(xml)?.channel?.item;
			rssChannelItemEnclosure enclosure = rssChannelItem?.enclosure;
			if (enclosure == null || string.IsNullOrWhiteSpace(enclosure.url))
			{
				Log.Warning("Appcast url cannot be found");
				return (isAvailable: false, downloadUrl: string.Empty, null, dsaSignature: string.Empty, maxInitialDelayMinutes: null, installerSizeBytes: null, maxDownloadBytesPerSecond: null);
			}
			if (!Version.TryParse(enclosure.version, out var feedVersion))
			{
				Log.Warning("Appcast version cannot be found");
				return (isAvailable: false, downloadUrl: string.Empty, null, dsaSignature: string.Empty, maxInitialDelayMinutes: null, installerSizeBytes: null, maxDownloadBytesPerSecond: null);
			}
			// The Specified flags tell whether the feed carried each value; without them an absent
			// value would read as the type's default rather than null.
			int? maxInitialDelayMinutes = (rssChannelItem.maxInitialDelayMinutesSpecified ? new int?(rssChannelItem.maxInitialDelayMinutes) : null);
			long? installerSizeBytes = (rssChannelItem.installerSizeBytesSpecified ? new long?(rssChannelItem.installerSizeBytes) : null);
			long? maxDownloadBytesPerSecond = (rssChannelItem.maxDownloadBytesPerSecondSpecified ? new long?(rssChannelItem.maxDownloadBytesPerSecond) : null);
			Log.Info($"Feed parsed: version={feedVersion}, maxInitialDelayMinutes={((object)maxInitialDelayMinutes) ?? "default"}, installerSizeBytes={((object)installerSizeBytes) ?? "default"}, maxDownloadBytesPerSecond={((object)maxDownloadBytesPerSecond) ?? "default"}");
			if (feedVersion > currentVersion)
			{
				Log.Info(string.Format("Update available: {0} -> {1}", currentVersion, feedVersion));
				return (isAvailable: true, enclosure.url, feedVersion, enclosure.dsaSignature, maxInitialDelayMinutes, installerSizeBytes, maxDownloadBytesPerSecond);
			}
			Log.Info(string.Format("No update needed: current={0}, feed={1}", currentVersion, feedVersion));
			return (isAvailable: false, downloadUrl: string.Empty, null, dsaSignature: string.Empty, maxInitialDelayMinutes: null, installerSizeBytes: null, maxDownloadBytesPerSecond: null);
		}

		/// <summary>
		/// Deletes the whole root, covering all user contexts and versions, not just the pending
		/// one. Errors are logged and swallowed, so a failed delete does not abort the caller.
		/// </summary>
		private void CleanUpDownloadedUpdates()
		{
			try
			{
				if (Directory.Exists(_installDataPath))
				{
					Directory.Delete(_installDataPath, recursive: true);
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error deleting downloaded installer: " + ex.Message);
			}
		}

		private void DeleteAndCreateDirectory(string path)
		{
			if (Directory.Exists(path))
			{
				Directory.Delete(path, recursive: true);
			}
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// Example: in an all-user context with version 5.1.0 this gives root\all\5.1.0; otherwise
		/// the current user name takes the place of "all".
		/// </summary>
		private string GetInstallDataPath(Version version)
		{
			string path = (_appConfig.IsAllUserContext ? "all" : Environment.UserName);
			return Path.Combine(_installDataPath, path, version.ToString());
		}

		private void RemoveOlderVersionInstaller(string directory, Version currentVersion)
		{
			try
			{
				string[] directories = Directory.GetDirectories(directory);
				foreach (string versionDirectory in directories)
				{
					if (Version.TryParse(Path.GetFileName(versionDirectory), out var directoryVersion) && directoryVersion < currentVersion)
					{
						Directory.Delete(versionDirectory, recursive: true);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error removing older versions' installers: " + ex.Message);
			}
		}

		private bool IsWorkSpacesRunning()
		{
			return Process.GetProcessesByName(_appConfig.ProcessName).Length != 0;
		}

		/// <summary>
		/// Windows Installer holds this global mutex while a transaction runs, so opening it
		/// successfully means busy. UnauthorizedAccessException means the mutex exists but cannot
		/// be opened, so that also counts as busy, and any other error defers the install too. The
		/// handle is disposed at once, so this check does not keep the mutex alive.
		/// </summary>
		private bool IsWindowsInstallerBusy()
		{
			Mutex mutex = null;
			try
			{
				return Mutex.TryOpenExisting(@"Global\_MSIExecute", out mutex);
			}
			catch (UnauthorizedAccessException)
			{
				return true;
			}
			catch (Exception ex)
			{
				Log.Warning("Unable to determine Windows Installer state, deferring install: " + ex.Message);
				return true;
			}
			finally
			{
				mutex?.Dispose();
			}
		}

		/// <summary>
		/// Returns true only for a success exit code. The running binary is renamed first so the
		/// installer can place a new file at its path. The finally block then deletes the backup if
		/// a new file appeared, or moves it back if none did.
		/// </summary>
		private bool LaunchInstallerFromDirectory(string installerPath, string installerLogPath, bool isAllUserContext)
		{
			string fileName = Process.GetCurrentProcess().MainModule.FileName;
			string renamedFileName = fileName + ".updating";
			bool binaryRenamed = false;
			try
			{
				File.Move(fileName, renamedFileName);
				binaryRenamed = true;
				Log.Info("Renamed running binary to " + renamedFileName + " for installation survival");
			}
			catch (Exception ex)
			{
				Log.Warning("Could not rename binary; process may be killed during installation, metric emission not guaranteed: " + ex.Message);
			}
			// An all-user context installs per machine; otherwise these properties request a
			// per-user install.
			string installArg = (isAllUserContext ? "ALLUSERS=1" : "ALLUSERS=2 MSIINSTALLPERUSER=1");
			// /qn and /norestart run the install without UI or reboot, and /lvx* writes a verbose
			// log next to the installer.
			ProcessStartInfo startInfo = new ProcessStartInfo
			{
				FileName = "msiexec",
				Arguments = "/i \"" + installerPath + "\" " + installArg + " /norestart /qn /lvx* \"" + installerLogPath + "\" REBOOT=ReallySuppress AUTOUPDATED=TRUE REINSTALLMODE=amus MSIRMSHUTDOWN=2",
				UseShellExecute = true,
				CreateNoWindow = true
			};
			try
			{
				using Process process = new Process();
				process.StartInfo = startInfo;
				process.Start();
				// On timeout msiexec is left running and false is returned, so _pendingUpdate
				// stays set and a later pass retries.
				if (!process.WaitForExit(MSI_INSTALL_TIMEOUT_MS))
				{
					Log.Error("Timed out waiting for update process to complete after 10 minutes");
					Metric.Emit(Operation.InstallUpdate, MetricName.InstallationFailure, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, "Timeout"));
					Metric.Flush();
					return false;
				}
				int exitCode = process.ExitCode;
				bool installSucceeded = IsMsiSuccessCode(exitCode);
				Log.Info(string.Format("msiexec completed with exitCode={0}, process survived installation, success={1}", exitCode, installSucceeded));
				if (installSucceeded)
				{
					Metric.Emit(Operation.InstallUpdate, MetricName.InstallationSuccess, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, exitCode.ToString()));
				}
				else if (exitCode == ERROR_INSTALL_ALREADY_RUNNING)
				{
					// This code returns false like any other failure, so _pendingUpdate stays set
					// and a later pass retries once the other installation ends.
					Log.Info("Update install deferred: Windows Installer returned 1618 (another installation is in progress); will retry.");
					Metric.Emit(Operation.InstallUpdate, MetricName.UpdateBlockedByInstallerInProgress, 1f);
				}
				else
				{
					Log.Error(string.Format("Failed to install update, exitcode: {0}", exitCode));
					Metric.Emit(Operation.InstallUpdate, MetricName.InstallationFailure, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, exitCode.ToString()));
				}
				Metric.Flush();
				Log.Info("Metrics flushed successfully");
				// Only an all-user install restarts the service and ends this process; a per-user
				// install returns true and the loop continues.
				if (installSucceeded & isAllUserContext)
				{
					StartNewServiceAndExit();
				}
				return installSucceeded;
			}
			finally
			{
				if (binaryRenamed)
				{
					try
					{
						if (File.Exists(fileName))
						{
							File.Delete(renamedFileName);
						}
						else
						{
							File.Move(renamedFileName, fileName);
							Log.Info("Restored original binary after failed installation");
						}
					}
					catch (Exception ex2)
					{
						Log.Warning("Could not clean up backup binary " + renamedFileName + ": " + ex2.Message);
					}
				}
			}
		}

		/// <summary>
		/// Exit codes 0, 3010 and 1641 count as success; every other code, including 1618, is a
		/// failure.
		/// </summary>
		private static bool IsMsiSuccessCode(int exitCode)
		{
			if (exitCode != 0 && exitCode != 3010)
			{
				return exitCode == 1641;
			}
			return true;
		}

		/// <summary>
		/// Never returns, because every path ends in Environment.Exit. It exits with code 0 when
		/// sc.exe starts the service or reports it already running (1056). It exits with code 1 on
		/// a timeout, any other exit code or an exception, each after emitting and flushing a
		/// failure metric.
		/// </summary>
		private void StartNewServiceAndExit()
		{
			try
			{
				Log.Info("Starting new service instance via sc.exe");
				ProcessStartInfo startInfo = new ProcessStartInfo
				{
					FileName = "sc.exe",
					Arguments = "start WorkSpacesService",
					UseShellExecute = false,
					CreateNoWindow = true
				};
				using Process process = Process.Start(startInfo);
				// Waits up to 30 seconds for sc.exe to finish.
				if (!process.WaitForExit(30000))
				{
					Log.Error("sc.exe start timed out after 30 seconds");
					Metric.Emit(Operation.InstallUpdate, MetricName.InstallationFailure, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, "ServiceStartTimeout"));
					Metric.Flush();
					Environment.Exit(1);
				}
				int exitCode = process.ExitCode;
				if (exitCode == 0)
				{
					Log.Info("New service started successfully, exiting old process");
				}
				else if (exitCode == ERROR_SERVICE_ALREADY_RUNNING)
				{
					Log.Info(string.Format("Service already running (sc.exe exit code {0}). ", exitCode) + "Expected during auto-update when MSI installer starts the service. Exiting old process.");
				}
				else
				{
					Log.Error(string.Format("sc.exe start failed with exit code {0}", exitCode));
					Metric.Emit(Operation.InstallUpdate, MetricName.InstallationFailure, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, $"ServiceStartFailed_{exitCode}"));
					Metric.Flush();
					Environment.Exit(1);
				}
			}
			catch (Exception ex)
			{
				Log.Error("Failed to start new service: " + ex.Message);
				Metric.Emit(Operation.InstallUpdate, MetricName.InstallationFailure, 1f, new KeyValuePair<Dimension, string>(Dimension.MsiExitCode, "ServiceStartException"));
				Metric.Flush();
				Environment.Exit(1);
			}
			Environment.Exit(0);
		}

		/// <summary>
		/// Ends the loop only when a pending update's version equals the product version read from
		/// configuration; with no pending update it returns false.
		/// </summary>
		private bool UpdateInstalled()
		{
			if (_pendingUpdate == null || !Version.TryParse(_appConfig.ProductVersion, out var currentVersion))
			{
				return false;
			}
			return _pendingUpdate.Version == currentVersion;
		}
	}
}
