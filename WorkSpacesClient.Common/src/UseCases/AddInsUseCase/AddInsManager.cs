using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Extensions;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.Infrastructure.ExceptionHandler;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.Services.Metrics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser;
using WorkSpacesClient.Common.UseCases.AddInsUseCase.Data;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase
{
    /// <summary>
    /// Use case for client side addins
    /// </summary>
    public class AddInsManager : IAddInsManager
    {
        /// <summary>
        /// The lock guards only the _addInsDict field below. The other fields are assigned once
        /// here or are simple flags.
        /// </summary>
        private readonly IAddInInteractor _addInInteractor;
        private readonly IAddInsWindowManager _addInsWindowManager;
        private readonly ISessionManager _sessionManager;
        private readonly IAddInRouter _addInRouter;

        /// <summary>
        /// Guards _addInsDict. The write scope is held only in PopulateAddIns, where the whole
        /// dictionary is replaced.
        /// </summary>
        private ReaderWriterLockSlim _addInsLock = new ReaderWriterLockSlim();
        private readonly Dictionary<string, AddInInfo> _addInsDict = new Dictionary<string, AddInInfo>();

        /// <summary>
        /// Read only by OnStateChanged. OnApplicationExit closes add-ins no matter what this flag
        /// holds.
        /// </summary>
        private bool _autoLaunchEnabled = true;
        private bool _disposed = false;

        /// <summary>
        /// Network error codes passed to every DescribeClientAddIns metric.
        /// </summary>
        private static readonly ErrorCode[] KnownErrors =
        {
            ErrorCode.HttpClient3xxNetworkError,
            ErrorCode.HttpClient4xxNetworkError,
            ErrorCode.HttpClientSocketNetworkError,
            ErrorCode.HttpClientTimeoutError,
            ErrorCode.HttpClientUnknownNetworkError
        };

        /// <summary>
        /// Create an object of AddInsManager 
        /// </summary>
        /// <param name="addInInteractor">addin interactor will be used to interact with the server</param>
        /// <param name="addInsWindowManager">addin window manager is responsible for showing and maintaining the separate window for the addins </param>
        /// <param name="sessionManager">session manager will used to get the current Workspace org</param>
        /// <param name="stateManager">state manager will notify when the WorkSpaces App changes to a different state</param>
        /// <param name="addInsLoadNotifier">notifier for load and close events of AddIns Manager.</param>
        /// <param name="addInRouter">router is used to trigger error notifications from AddIns Manager.</param>
        public AddInsManager(
            IAddInInteractor addInInteractor,
            IAddInsWindowManager addInsWindowManager,
            ISessionManager sessionManager,
            IStateManager stateManager,
            IAddInsManagerNotifier addInsLoadNotifier,
            IAddInRouter addInRouter)
        {
            _addInInteractor = addInInteractor;
            _addInsWindowManager = addInsWindowManager;
            _sessionManager = sessionManager;
            _addInRouter = addInRouter;

            // Both sources are optional. Without a state manager no automatic launch or close
            // happens on connect or disconnect.
            if (stateManager != null)
            {
                stateManager.StateChanged += OnStateChanged;
            }

            if (addInsLoadNotifier != null)
            {
                // OnLoadNotified is async void, so the notifier returns before the load completes.
                addInsLoadNotifier.LoadAddIns += OnLoadNotified;
                addInsLoadNotifier.ApplicationExit += OnApplicationExit;
            }
        }

        /// <summary>
        /// Event triggered when the client addins details are changed.
        /// For example when client addins are loaded or when an addin is launched etc.
        /// </summary>
        public event AddInsChangedEventHandler AddInsChanged;

        /// <summary>
        /// Always true here. EmptyAddInsManager returns false, which turns every method into a
        /// no-op.
        /// </summary>
        public bool IsFeatureEnabled => true;

        public IEnumerable<AddInInfo> AddIns => _addInsLock.WithinReadScope(() => _addInsDict.Values.ToList());

        /// <summary>
        /// Thread Safe AddIns Dictionary
        /// </summary>
        private Dictionary<string, AddInInfo> AddInsDict => _addInsLock.WithinReadScope(() => _addInsDict);

        /// <summary>
        /// Load or reload client addins
        /// Polling for the client side addins from the server and load then in AddIns collection
        /// Loading AddIns calls hasAddins API to retrieve client-addins. If any other task is has already triggered hasAddins,
        /// then this call would be no-op. Without returning polled client addins, perform the tasks on existing client-addins.
        /// this hasAddins call might be stale as server is not updated. Once the task is complete, the second hasAddins call would be
        /// able to make the API request to get latest client-addins from the server.
        /// </summary>
        /// <param name="orgName">name of the current organization</param>
        public async Task LoadAddIns(string orgName)
        {
            if (!IsFeatureEnabled)
            {
                return;
            }

            // The metric is closed when the using block ends, after any exception has been
            // attached to it.
            using (var metric = Metric.Embark(Operation.DescribeClientAddIns, KnownErrors))
            {
                try
                {
                    // A null response counts as an empty list. It clears every add-in and reports
                    // NumberOfAddIns as "0".
                    var response = await _addInInteractor.GetAddIns().ConfigureAwait(false) ?? new List<AddInDto>();

                    metric.Dimensions.Add(new KeyValuePair<Dimension, string>(Dimension.NumberOfAddIns, response.Count.ToString(CultureInfo.InvariantCulture)));

                    PopulateAddIns(response);
                }
                catch (WorkspacesClientException exception)
                {
                    metric.MetricException = exception;
                    Log.Warning("Error while loading client add-ins: " + exception.Message, exception);
                }
                catch (Exception generalException)
                {
                    metric.MetricException = generalException;
                    Log.Error("Exception while loading client add-ins: " + generalException.Message, generalException);
                }
            }
        }

        /// <summary>
        /// Replaces the whole set with the server's list. Names missing from the response are
        /// dropped.
        /// </summary>
        private void PopulateAddIns(List<AddInDto> addIns)
        {
            // An add-in already known by name is reused through Clone rather than rebuilt from the
            // DTO.
            var newAddInInfos = addIns.Select(addInDto =>
            {
                var existingAddIn = GetExistingAddIn(addInDto.Name);
                //revert to original class constructor if no existing addis
                return existingAddIn == null ? new AddInInfo(addInDto) : existingAddIn.Clone();
            })
            // Create the list after all the projects completes using ToList
            .ToList();

            // GetExistingAddIn takes the read scope, so the projection above must finish before
            // the write scope opens. Re-entering the lock from inside would fail.
            _addInsLock.WithinWriteScope(() =>
            {
                _addInsDict.Clear();

                foreach (var newAddInInfo in newAddInInfos)
                {
                    // Names are the key and must be unique. A repeated name makes Add throw, and
                    // LoadAddIns logs that as an error.
                    _addInsDict.Add(newAddInInfo.Name, newAddInInfo);
                }
            });

            // Raised after the write scope is released, so handlers can read AddIns without
            // re-entering the lock.
            AddInsChanged?.Invoke(this, new AddInsChangedEventArgs(AddIns));
        }

        /// <summary>
        /// Launch a client addin in a separate browser window, bring the window to front if it is already running
        /// </summary>
        /// <param name="addIn">the client addin to launch</param>
        /// <returns>AddInInfo</returns>
        public async Task<AddInInfo> LaunchAddIn(AddInInfo addIn)
        {
            return await LaunchAddInInternal(addIn, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the same instance. RunningBrowser is only replaced when a new window opens.
        /// </summary>
        private async Task<AddInInfo> LaunchAddInInternal(AddInInfo addIn, bool isAutoLaunch)
        {
            if (!IsFeatureEnabled || addIn == null)
            {
                return null;
            }

            var winId = addIn.RunningBrowser?.WinId;
            // A new window opens when none was recorded or the recorded one is no longer open.
            // Otherwise the existing window is brought to front.
            if (winId == null || !_addInsWindowManager.IsOpen(winId))
            {
                try
                {
                    addIn.RunningBrowser = await _addInsWindowManager.ShowAddInWindow(addIn, isAutoLaunch).ConfigureAwait(false);
                    Metric.Emit(Operation.LaunchClientAddIn, MetricResult.Success, CreateAddInMetricDimensions(addIn, isAutoLaunch));
                }
                catch (WorkspacesClientException workspaceExp)
                {
                    Log.Error("Launching addin:" + addIn?.Name + " failed.", workspaceExp);
                    Metric.Emit(Operation.LaunchClientAddIn, MetricName.ClientAddInBrowserNotAvailable, 1F, CreateAddInMetricDimensions(addIn, isAutoLaunch));
                    ShowAddInError(addIn, workspaceExp);
                }
                catch (Exception exception)
                {
                    Log.Error("Exception in Launching addin:" + addIn?.Name, exception);
                    Metric.Emit(Operation.LaunchClientAddIn, MetricResult.Fault, CreateAddInMetricDimensions(addIn, isAutoLaunch));
                    // When this rethrows, RunAddInAutoActions stops and the remaining add-ins are
                    // not processed.
                    throw;
                }
            }
            else
            {
                _addInsWindowManager.BringToFront(winId);
            }

            return addIn;
        }

        private void ShowAddInError(AddInInfo addIn, WorkspacesClientException workspaceExp)
        {
            // Example: the supported-browsers label, a space, "Chrome, Firefox", then ". " and the
            // exception's localized message.
            var error = LocalizedStrings.ADDIN_SUPPORTED_BROWSERS + " " + GetSupportedBrowsersText(addIn);
            _addInRouter.ShowError(workspaceExp.ErrorCode, LocalizedStrings.NO_SUPPORTED_BROWSER_DETECTED, error + ". " + workspaceExp.LocalizedMessage);
        }

        private static string GetSupportedBrowsersText(AddInInfo addIn)
        {
            return string.Join(", ", addIn.SupportedBrowsers.Select((BrowserType browser) =>
            {
                switch (browser)
                {
                    case BrowserType.Chrome:
                        return LocalizedStrings.GOOGLE_CHROME;
                    case BrowserType.Firefox:
                        return LocalizedStrings.FIREFOX;
                    case BrowserType.Edge:
                        return LocalizedStrings.MICROSOFT_EDGE;
                    // Embed and any other value are shown as unknown.
                    default:
                        return LocalizedStrings.UNKNOWN;
                }
            }));
        }

        /// <summary>
        /// Close the window for a client app opened by this application
        /// </summary>
        /// <param name="addIn">Logical object of client app browser window</param>
        public void CloseAddIn(AddInInfo addIn)
        {
            CloseAddInInternal(addIn, false);
        }

        private void CloseAddInInternal(AddInInfo addIn, bool isAutoClose)
        {
            if (!IsFeatureEnabled)
            {
                return;
            }

            try
            {
                _addInsWindowManager.CloseAddInWindow(addIn);
                Metric.Emit(Operation.CloseClientAddIn, MetricResult.Success, CreateAddInMetricDimensions(addIn, isAutoClose));
            }
            catch (WorkspacesClientException workspaceExp)
            {
                Log.Error("Closing addin:" + addIn?.Name + " failed", workspaceExp);
                Metric.Emit(Operation.CloseClientAddIn, MetricResult.Error, CreateAddInMetricDimensions(addIn, isAutoClose));
            }
            catch (Exception exception)
            {
                Log.Error("Exception in Closing addin:" + addIn?.Name, exception);
                Metric.Emit(Operation.CloseClientAddIn, MetricResult.Fault, CreateAddInMetricDimensions(addIn, isAutoClose));
                throw;
            }
        }

        /// <summary>
        /// Enables or disables the automatic launching and closing of client addins
        /// </summary>
        /// <param name="value">true to enable the automatic actions</param>
        public void SetAutoLaunch(bool value)
        {
            _autoLaunchEnabled = value;
        }

        /// <summary>
        /// A missing name gives null, which makes PopulateAddIns build a new AddInInfo from the
        /// DTO.
        /// </summary>
        private AddInInfo GetExistingAddIn(string name)
        {
            return AddInsDict.ContainsKey(name) ? AddInsDict[name] : null;
        }

        /// <summary>
        /// Check if client addins need to be auto launch or auto close
        /// </summary>
        /// <param name="sender"> state manager</param>
        /// <param name="e">state manager args containing info about the latest state</param>
        private async void OnStateChanged(object sender, StateManagerArgs e)
        {
            if (!IsFeatureEnabled || e.CurrentStates == null)
            {
                return;
            }

            Dictionary<WorkspaceAppState, bool> states = e.CurrentStates;
            WorkspaceAppState updatingState = e.UpdatingState;

            if (_autoLaunchEnabled)
            {
                try
                {
                    await RunAddInAutoActions(states, updatingState).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    Log.Error("Exception while running add-in automatic actions.", exception);
                }
            }
        }

        /// <summary>
        /// Reset AddIns and Load Updated AddIns.
        /// </summary>
        /// <param name="sender"> notifier object</param>
        /// <param name="e">addin manager load event(used for test)</param>
        private async void OnLoadNotified(object sender, EventArgs e)
        {
            if (!IsFeatureEnabled)
            {
                return;
            }

            await LoadAddIns(_sessionManager.CurrentSession?.OrgName).ConfigureAwait(false);
        }

        /// <summary>
        /// Closes every add-in whose AutoClose is not None, including OnDisconnect, and only if its
        /// window is still open.
        /// </summary>
        private void OnApplicationExit(object sender, EventArgs e)
        {
            if (!IsFeatureEnabled)
            {
                return;
            }

            foreach (var addIn in AddIns)
            {
                if (addIn.AutoClose != AutoClose.None && addIn.RunningBrowser?.WinId != null)
                {
                    if (_addInsWindowManager.IsOpen(addIn.RunningBrowser?.WinId))
                    {
                        try
                        {
                            CloseAddInInternal(addIn, true);
                        }
                        catch (Exception exception)
                        {
                            Log.Error("Failed to close addin: " + addIn.Name + " while exiting application.", exception);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a change of the Streaming state matters. currentStates must then contain the
        /// Streaming key, or the lookup throws.
        /// </summary>
        private async Task RunAddInAutoActions(Dictionary<WorkspaceAppState, bool> currentStates, WorkspaceAppState updatingState)
        {
            var isConnecting = false;
            var isDisconnecting = false;
            // Streaming now true means connecting; false means disconnecting.
            if (updatingState == WorkspaceAppState.Streaming)
            {
                isConnecting = currentStates[WorkspaceAppState.Streaming];
                isDisconnecting = !currentStates[WorkspaceAppState.Streaming];
            }

            if (!isConnecting && !isDisconnecting)
            {
                return;
            }

            foreach (var addIn in AddIns)
            {
                var needAutoLaunch = ShouldAutoLaunch(addIn, isConnecting, isDisconnecting);
                // Closing wins over launching. An add-in set to launch and close on disconnect is
                // closed, not launched.
                if (ShouldAutoClose(addIn, isDisconnecting))
                {
                    CloseAddInInternal(addIn, true);
                }
                else if (needAutoLaunch)
                {
                    // Launches run one after another, each awaited before the next add-in.
                    await LaunchAddInInternal(addIn, true).ConfigureAwait(false);
                }
            }
        }

        private static bool ShouldAutoLaunch(AddInInfo addIn, bool isConnecting, bool isDisconnecting)
        {
            return (isConnecting && addIn.AutoLaunch == AutoLaunch.OnConnect) ||
                (isDisconnecting && addIn.AutoLaunch == AutoLaunch.OnDisconnect);
        }

        private static bool ShouldAutoClose(AddInInfo addIn, bool isDisconnecting)
        {
            return isDisconnecting && addIn.AutoClose == AutoClose.OnDisconnect;
        }

        /// <summary>
        /// A null add-in gives null name and URL values. IsAutomatic is "True" or "False".
        /// </summary>
        private static KeyValuePair<Dimension, string>[] CreateAddInMetricDimensions(AddInInfo addIn, bool isAutomatic)
        {
            return new[]
            {
                new KeyValuePair<Dimension, string>(Dimension.AddInName, addIn?.Name),
                new KeyValuePair<Dimension, string>(Dimension.AddInURL, addIn?.URL),
                new KeyValuePair<Dimension, string>(Dimension.IsAutomatic, isAutomatic.ToString()),
            };
        }

        /// <summary>
        /// Disposes the objects held by AddIns Manager.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Using Finalizers to support derived class to add managed resources and perform proper cleaning by overriding virtual Dispose method.
        /// Reference : https://docs.microsoft.com/en-us/dotnet/api/system.idisposable
        /// </summary>
        ~AddInsManager()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            // Makes repeated calls harmless. The lock is disposed at most once.
            if (!_disposed)
            {
                _addInsLock?.Dispose();
                _disposed = true;
            }
        }
    }
}
