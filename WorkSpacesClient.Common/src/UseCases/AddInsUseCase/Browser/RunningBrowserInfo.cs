using System.Diagnostics;

namespace WorkSpacesClient.Common.UseCases.AddInsUseCase.Browser
{
    /// <summary>
    /// Provides name, version, path and process of a running browser
    /// </summary>
    public class RunningBrowserInfo : BrowserInfo
    {
        /// <summary>
        /// A null browserInfo yields empty name, path and version, and a null Type.
        /// </summary>
        public RunningBrowserInfo(BrowserInfo browserInfo, Process process, string processName, IWindowIdentity winId)
            : base(browserInfo?.Name, browserInfo?.Path, browserInfo?.Version)
        {
            Process = process;
            ProcessName = processName;
            WinId = winId;
        }

        /// <summary>
        /// This is a race condition, between the time the process was created and detected process.
        /// The process instance holds a lock. Please use the process id for the check if the instances
        /// has been changed.
        /// </summary>
        public Process Process { get; }

        /// <summary>
        /// Stores the name of the process
        /// </summary>
        public string ProcessName { get; }

        /// <summary>
        /// Contains the id of the window that belongs to this running browser
        /// </summary>
        public IWindowIdentity WinId { get; }
    }
}
