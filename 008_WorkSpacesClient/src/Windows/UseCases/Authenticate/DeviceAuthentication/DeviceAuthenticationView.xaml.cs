using System.Windows.Controls;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.DeviceAuthentication
{
    public partial class DeviceAuthenticationView : UserControl
    {
        /// <summary>
        /// InitializeComponent is never called here, so no XAML content is loaded into this
        /// control.
        /// </summary>
        public DeviceAuthenticationView()
        {
        }
    }
}
