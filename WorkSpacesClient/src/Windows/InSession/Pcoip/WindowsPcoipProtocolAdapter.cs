using WorkSpacesClient.Binding.Droid.PCoIP;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Windows.WindowManager;

namespace WorkSpacesClient.Windows.InSession.Pcoip
{
    /// <summary>
    /// PCoIP protocol adapter of the Windows client, as the Linux one (GtkPcoipProtocolAdapter) over the
    /// platform-neutral PCoIP binding (014): 002, the Windows version of the binding, has no P/Invoke class.
    /// The session logic is in PcoipProtocolAdapterBase; SDK callbacks are moved to the WPF dispatcher.
    /// Each session window's bitmap (32-bit BGR) is the buffer the SDK draws into: UpdateWindowViewSize
    /// made it at the agent's size, so nothing more is readied before the SDK is handed it.
    /// </summary>
    public class WindowsPcoipProtocolAdapter : PcoipProtocolAdapterBase
    {
        public WindowsPcoipProtocolAdapter(IWpfWindowManager windowManager, IDevice device)
            : base(windowManager, device)
        {
        }
    }
}
