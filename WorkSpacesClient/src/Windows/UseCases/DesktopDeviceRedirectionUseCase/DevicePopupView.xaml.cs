namespace WorkSpacesClient.Windows.UseCases.DesktopDeviceRedirectionUseCase
{
    /// <summary>
    /// The device redirection dialog: each usable device with where it is used (here or in the workspace), the devices that can't be used, the driver notice, remember-state, save and cancel.
    /// </summary>
    public partial class DevicePopupView : System.Windows.Controls.UserControl
    {
        public DevicePopupView()
        {
            InitializeComponent();
        }
    }
}
