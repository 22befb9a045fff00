/*
 * Code-behind for the reconnect page view; its constructor just loads the XAML markup and adds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.Reconnect
{
    /// <summary>
    /// Interaction logic for ReconnectView.xaml
    /// </summary>
    public partial class ReconnectView : UserControl 
    {
        public ReconnectView()
        {
            InitializeComponent();
        }
    }
}
