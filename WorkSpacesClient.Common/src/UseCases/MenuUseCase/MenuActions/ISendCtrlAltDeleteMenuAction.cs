namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Sends the key combination into the remote session, where the local keyboard cannot deliver
    /// it directly.
    /// </summary>
    public interface ISendCtrlAltDeleteMenuAction
    {
        /// <summary>
        /// Sends Ctrl+Alt+Del to end user device
        /// </summary>
        void SendCtrlAltDelete();
    }
}
