namespace WorkSpacesClient.Common.Services.JSBridge
{
    /// <summary>
    /// Platforms should implement this interface for UI widgets (e.g. WinForms WebBrowser and AppKit JSCore have the same underlying utility for JS)
    /// </summary>
    public interface IJSObject
    {
        /// <summary>
        /// Sends a string message to the page script hosted by the platform widget.
        /// </summary>
        public void PostMessage(string msg);
    }
}
