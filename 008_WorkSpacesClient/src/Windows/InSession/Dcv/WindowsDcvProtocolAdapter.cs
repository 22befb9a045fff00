namespace WorkSpacesClient.Windows.InSession.Dcv
{
    /// <summary>
    /// The DCV protocol adapter of the Windows client is not part of this build (DcvWpf is a
    /// stand-in, see stubs/wpf). Only its Teams optimisation switch, which the window manager
    /// reads, stands here; it stays off until an adapter turns it on.
    /// </summary>
    public partial class WindowsDcvProtocolAdapter
    {
        public static bool TeamsOptimizationEnabled { get; set; }
    }
}
