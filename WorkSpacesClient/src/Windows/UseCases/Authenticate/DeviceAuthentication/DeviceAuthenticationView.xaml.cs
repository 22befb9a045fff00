using System.Windows.Controls;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.DeviceAuthentication
{
    public partial class DeviceAuthenticationView : UserControl
    {
        /// <summary>
        /// Loads the XAML: the page's status line.
        /// </summary>
        public DeviceAuthenticationView()
        {
            InitializeComponent();
        }
    }
}
