/*
 * Drives the macOS streaming settings dialog, opened from its menu entry, and checks that saving
 * with High DPI mode ticked writes IsHighDpiStreamingMode as true to UserSettings.json.
 * MacLaunch.Start performs the launch, and RunUntil pumps the main run loop between steps, since
 * the dialog appears and closes only as the loop runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using AppKit;
using Autofac;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.macOS.UseCases.StreamingSettingsUseCase;
using Xunit;

namespace Mac.Tests
{
    public class NibTests
    {
        /// <summary>
        /// Settings -> Streaming Settings opens the dialog its nib makes; the user ticks High DPI mode and
        /// presses the dialog's Save: the setting is stored and the dialog closes.
        /// </summary>
        [Fact]
        public void StreamingSettingsSaveStoresHighDpiModeAndClosesTheDialog()
        {
            var container = MacLaunch.Start();
            // Looks through every submenu item. StartsWith lets a title that carries text after
            // the label still match, while Single fails if none or several match.
            NSApplication.SharedApplication.Menu.Items.SelectMany(menu => menu.Submenu?.Items ?? Array.Empty<NSMenuItem>())
                .Single(item => item.Title.StartsWith(LocalizedStrings.STREAMING_SETTINGS_MENU)).PerformActivate();
            MacLaunch.RunUntil(() => NSApplication.SharedApplication.KeyWindow?.ContentViewController is StreamingSettingsViewController);
            var dialog = NSApplication.SharedApplication.KeyWindow;
            // Only direct subviews of the content view are searched, by exact title.
            NSButton Button(string title) => dialog.ContentView.Subviews.OfType<NSButton>().Single(button => button.Title == title);

            // One click toggles the checkbox; the assertion expects it to end up ticked.
            Button(LocalizedStrings.HIGH_DPI_MODE_LABEL).PerformClick(null);
            Button(LocalizedStrings.SAVE_BUTTON).PerformClick(null);
            // Waiting until the dialog is hidden ensures Save has finished before the file is
            // read.
            MacLaunch.RunUntil(() => !dialog.IsVisible);
            var settings = File.ReadAllText(Path.Combine(container.Resolve<IDevice>().AppDataFolder, "UserSettings.json"));
            Assert.True(JsonDocument.Parse(settings).RootElement.GetProperty("IsHighDpiStreamingMode").GetBoolean());
        }
    }
}
