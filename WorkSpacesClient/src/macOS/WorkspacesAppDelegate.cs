/*
 * Runs the macOS app's launch, URL-event, termination and screen-change callbacks on top of a
 * shared bootstrap object. WillFinishLaunching creates that bootstrap, sets up logging, migrates
 * legacy settings, applies the saved locale and registers the URL Apple event handler; every later
 * callback depends on it. When a URL event is handled before DidFinishLaunching,
 * launchedViaUriScheme makes DidFinishLaunching skip command-line startup and only set up crash
 * reporting. Quitting is decided by the window manager, and screen changes re-apply the saved full
 * screen mode once the user is authenticated.
 */
using AppKit;
using Autofac;
using CrashManager;
using Foundation;
using ObjCRuntime;
using System;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.InSession;
using WorkSpacesClient.Common.UseCases.CommonGateways;
using WorkSpacesClient.Common.UseCases.LegacySettingsMigration;
using WorkSpacesClient.Common.UseCases.SettingUseCase;
using WorkSpacesClient.Common.UseCases.StartupUseCase;
using WorkSpacesClient.Common.UseCases.UriSchemeUseCase;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.macOS
{
	[Register("WorkspacesAppDelegate")]
	public class WorkspacesAppDelegate : NSApplicationDelegate
	{
		private macOSBootstrap _bootstrap;
		/// <summary>
		/// Set by HandleGetURLEvent and cleared at the end of DidFinishLaunching, so it only
		/// affects the launch that follows a URL event.
		/// </summary>
		private bool launchedViaUriScheme;
		/// <summary>
		/// Stays false until DidFinishLaunching finishes; until then any non-blank URL starts the
		/// application, even without a registration code or SSO resume.
		/// </summary>
		private bool appHasLaunched;
		private ICrashDetectionHandler crashDetectionHelper;
		/// <summary>
		/// Screens recorded at the previous ScreenParametersChanged call, compared by count and by
		/// frame to decide whether anything really changed.
		/// </summary>
		private NSScreen[] _previousScreens;

		private static readonly string deviceType = "DEVICE_TYPE_PLACEHOLDER";
		private static readonly string awsRegionKey = "awsRegion";
		private static readonly string awsRegionUnknownValue = "UnknownAWSRegion";
		private static readonly string clientVersionKey = "clientVersion";

		public override void DidFinishLaunching(NSNotification notification)
		{
			var presenter = _bootstrap.GetStartupPresenter();

			// The URL handler has already run the startup actions and started the application with
			// the parsed URL, so doing it again here would start it twice.
			if (!launchedViaUriScheme)
			{
				presenter.PerformStartupActions(null);

				// Only handle CLI argument logic if not launched via URL scheme
				var args = NSProcessInfo.ProcessInfo.Arguments;
				var cliGateway = _bootstrap.GetCliGateway();
				StartUpConfigDto cliArgsUserInput = cliGateway.ParseCliArguments(args);

				presenter.StartApplication(cliArgsUserInput);
			}

			crashDetectionHelper = CrashDetectionHandlerMac.Instance(deviceType);

			var marketplaceId = presenter.GetCurrentMarketplaceId();
			if (marketplaceId != null)
			{
				crashDetectionHelper.SetMarketplaceId(marketplaceId);
			}

			// The region key is written in both branches, with a fixed placeholder when the
			// presenter has no region, so crash metadata from this method always carries it.
			var region = presenter.GetCurrentRegion();
			if (region != null)
			{
				MDCrashMetadata.AddSessionMetadata(region, awsRegionKey);
			}
			else
			{
				MDCrashMetadata.AddSessionMetadata(awsRegionUnknownValue, awsRegionKey);
			}

			var device = _bootstrap.GetContainer().Resolve<IDevice>();
			string deviceId = device.GetDeviceUUID();

			if (!string.IsNullOrEmpty(deviceId))
			{
				crashDetectionHelper.SetDeviceId(deviceId);
			}

			var productVersion = device.ProductVersion;
			if (!string.IsNullOrEmpty(productVersion))
			{
				MDCrashMetadata.AddSessionMetadata(productVersion, clientVersionKey);
			}

			// Enabling crash detection and uploading the previous crash are both skipped for
			// air-gapped regions; a null region is passed to IsAirGapped as is.
			if (!Region.IsAirGapped(region))
			{
				crashDetectionHelper.EnableCrashDetection();
				crashDetectionHelper.UploadLastCrash();
			}

			// From here on, URL events are treated as arriving in a running app and must pass the
			// stricter check in HandleGetURLEvent.
			launchedViaUriScheme = false;
			appHasLaunched = true;
		}

		[Export("applicationShouldTerminate:")]
		public override NSApplicationTerminateReply ApplicationShouldTerminate(NSApplication sender)
		{
			// Without a bootstrap or container the app quits at once; a false result from Exit
			// answers Later, which postpones quitting instead of cancelling it.
			if (_bootstrap != null && _bootstrap.GetContainer() != null)
			{
				var windowManager = _bootstrap.GetContainer().Resolve<IWindowManager>();
				if (windowManager == null)
				{
					return NSApplicationTerminateReply.Now;
				}

				if (!windowManager.Exit())
				{
					return NSApplicationTerminateReply.Later;
				}
			}
			return NSApplicationTerminateReply.Now;
		}

		[Export("applicationShouldTerminateAfterLastWindowClosed:")]
		public override bool ApplicationShouldTerminateAfterLastWindowClosed(NSApplication sender)
		{
			return true;
		}

		public override void WillTerminate(NSNotification notification)
		{
		}

		public override void WillFinishLaunching(NSNotification notification)
		{
			_bootstrap = new macOSBootstrap();

			Log.SetUp(LogLevel.Information);
			Log.CleanUpLogs(30, 1048576000);

			// Migration runs before the settings are read, so the locale below comes from
			// already-migrated settings.
			var migrator = _bootstrap.GetContainer().Resolve<DesktopSettingsMigrator>();
			migrator.MigrateLegacySettings();

			var settingsInteractor = _bootstrap.GetContainer().Resolve<ISettingsInteractor>();
			var localizationManager = _bootstrap.GetContainer().Resolve<ILocalizationManager>();
			localizationManager.Locale = settingsInteractor.GetUserSettings().Locale;

			NSAppleEventManager appleEventManager = NSAppleEventManager.SharedAppleEventManager;
			// The selector text must match the Export name on HandleGetURLEvent, or the URL events
			// never reach it.
			appleEventManager.SetEventHandler(this, new Selector("handleGetURLEvent:withReplyEvent:"),
				                                      AEEventClass.Internet,
                                                      AEEventID.GetUrl);

			MainClass.Bootstrap = _bootstrap;
		}

		[Export("handleGetURLEvent:withReplyEvent:")]
		private void HandleGetURLEvent(NSAppleEventDescriptor evt, NSAppleEventDescriptor replyEvent)
		{
			var presenter = _bootstrap.GetStartupPresenter();
			// Startup actions run for every URL event, whether the app is launching or already
			// running.
			presenter.PerformStartupActions(null);

			launchedViaUriScheme = true;
			// Apple event descriptor items are numbered from 1, so the loop runs from 1 through
			// NumberOfItems inclusive.
			for (nint i = 1; i <= evt.NumberOfItems; i++)
			{
				NSAppleEventDescriptor d = evt.DescriptorAtIndex(i);

				if (!string.IsNullOrWhiteSpace(d.StringValue))
				{
					var uriSchemeGateway = _bootstrap.GetUriSchemeGateway();
					// This return leaves the whole handler, so any later items in the same event
					// are dropped as well.
					if (uriSchemeGateway.ShouldNotInterruptCurrentSession())
					{
						Log.Debug("Uri launch intercepted for non-interruptible session");
						return;
					}

					// Ignore launches that come in that aren't valid.
					StartUpConfigDto startupConfig = uriSchemeGateway.ParseUriScheme(d.StringValue);

					bool hasValidRegCode = !string.IsNullOrEmpty(startupConfig?.RegCode);
					bool isSsoResume = startupConfig?.IsSsoResume() ?? false;

					// Example: once the app has launched, a URL with no registration code that is
					// not an SSO resume is ignored; before launch, the same URL starts the app
					// with whatever config was parsed, even null.
					if (hasValidRegCode || isSsoResume || !appHasLaunched)
					{
						presenter.StartApplication(startupConfig);
					}
				}
			}
		}

		public override void ScreenParametersChanged(NSNotification notification)
		{
			// don't do anything until we're initialized
			if (_previousScreens == null || NSScreen.Screens.Length == 0)
			{
				_previousScreens = NSScreen.Screens;
				return;
			}

            // don't do anything if the screens are the same
            var screensAreTheSame = _previousScreens != null && _previousScreens.Length == NSScreen.Screens.Length;
            if (screensAreTheSame)
            {
                bool screenDimensionsChanged = false;
                for (int i = 0; i < NSScreen.Screens.Length; i++)
                {
                    if (_previousScreens[i].Frame != NSScreen.Screens[i].Frame)
                    {
                        screenDimensionsChanged = true;
                        break;
                    }
               }

                if (!screenDimensionsChanged)
                {
                    return;
                }
            }
			_previousScreens = NSScreen.Screens;
			Log.Info("Screens changed");

			var container = GetContainer();
			if (container == null)
			{
				return;
			}

			var stateManager = container.Resolve<IStateManager>();
			if (!stateManager.WorkspaceAppStates[WorkspaceAppState.Authenticated])
			{
				// not in session yet; do nothing
				return;
			}

			var settingsInteractor = container.Resolve<ISettingsInteractor>();
			var windowManager = container.Resolve<IWindowManager>();

			// When both settings are on, full screen mode wins over single-monitor mode.
			if (settingsInteractor.IsWindowFullScreen)
			{
				windowManager.EnterFullScreenMode(false);
			}
			else if (settingsInteractor.IsWindowFullScreenSingleMonitor)
			{
				windowManager.EnterFullScreenSingleMonitorMode();
			}
		}

		/// <summary>
		/// Logs which piece is missing and returns null instead of throwing, so callers must check
		/// the result.
		/// </summary>
		private IContainer GetContainer()
		{
			if (_bootstrap == null)
			{
				Log.Error("Bootstrap is not defined");
				return null;
			}

			var container = _bootstrap.GetContainer();
			if (container == null)
			{
				Log.Error("Container is not defined");
				return null;
			}
			return container;
		}
	}
}
