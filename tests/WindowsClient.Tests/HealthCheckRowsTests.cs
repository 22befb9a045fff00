/*
 * Feeds one health-check summary through the core HealthCheckPresenter into the Windows
 * HealthCheckViewModel and compares the dialog's rows with the expected text. Strings come from
 * the restext file copied beside the tests, through a localization manager set on
 * LocalizedStrings. The interactor only raises its status event when Report is called, so the
 * presenter and view model, wired to each other, do all the work of building rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Constants;
using WorkSpacesClient.Common.Entity;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.HealthCheckUseCase;
using WorkSpacesClient.Windows.UseCases.HealthCheckUseCase;
using Xunit;

namespace WindowsClient.Tests
{
    /// <summary>
    /// Network Health Check: the results the checks report reach the Windows dialog through the core's presenter,
    /// and each row is the shared string that names the check and its result, as the Linux dialog shows it.
    /// </summary>
    public class HealthCheckRowsTests
    {
        [Fact]
        public void EachRowNamesTheCheckAndItsResult()
        {
            // This static assignment stays in place for the rest of the run, so every row text is
            // looked up in the restext file.
            LocalizedStrings.LocalizationManager = new SharedStrings();
            var checks = new Checks();
            var presenter = new HealthCheckPresenter(checks, null, null);
            var dialog = new HealthCheckViewModel(null);
            // Wired both ways: the view model sends to the presenter, and the presenter writes its
            // output to the view model.
            dialog.SetPresenter(presenter);
            presenter.SetInput(dialog);

            var summary = new HealthCheckSummary(HealthCheckResultType.Success, "US East", null, false, true) { RoundTripTime = "42" };
            // Only TCP is set to Failure; the expected rows show the other checks with their good
            // result and only TCP's row reading blocked.
            summary.Statuses[(int)HealthCheck.HealthCheckName.Tcp] = HealthCheckResultType.Failure;
            checks.Report(summary);

            // The round-trip time "42" comes back as "Round-trip time: 42 ms", the last of the six
            // rows.
            Assert.Equal(new[] { "Local network connected", "Internet connected", "Service reachable", "TCP port 4172 is blocked", "UDP port 4172 is open", "Round-trip time: 42 ms" }, dialog.Rows);
        }

        /// <summary>The shared strings the Windows build turns into its resources (013's restext), by key.</summary>
        private class SharedStrings : ILocalizationManager
        {
            /// <summary>
            /// The key is the text before the first '=' and the value is all after it, so a value
            /// may itself contain '='. A duplicate key makes ToDictionary throw.
            /// </summary>
            private readonly Dictionary<string, string> _strings = File.ReadLines(System.IO.Path.Combine(AppContext.BaseDirectory, "LocalizedResources.restext"))
                .Where(line => line.Contains('=') && !line.StartsWith('#')).ToDictionary(line => line.Split('=', 2)[0], line => line.Split('=', 2)[1]);

            public string Locale { get; set; }
            public IEnumerable<Language> GetAvailableLanguages() => Enumerable.Empty<Language>();
            /// <summary>
            /// A missing key yields null.
            /// </summary>
            public string GetString(string id) => _strings.GetValueOrDefault(id);
            public event PropertyChangedEventHandler PropertyChanged;
        }

        private class Checks : IHealthCheckInteractor
        {
            public event EventHandler<HealthCheckStatusEventArgs> OverallNetworkConnectionStatusChanged;
            public event EventHandler InternetIsAvailable;
            /// <summary>
            /// With no subscriber the null-conditional call does nothing, so rows appear only if
            /// the presenter subscribed before Report runs.
            /// </summary>
            public void Report(HealthCheckSummary summary) => OverallNetworkConnectionStatusChanged?.Invoke(this, new HealthCheckStatusEventArgs { CurrentHealthCheckStatusSummary = summary });
            public void Refresh() { }
            public void Start() { }
            public void Stop() { }
            public Task<(HealthCheckResultType hcResult, int rtt)> GetInSessionHealthCheckStatus() => Task.FromResult((HealthCheckResultType.Unknown, 0));
            public Task VerifyInternetStateAsync() => Task.CompletedTask;
        }
    }
}
