/*
 * Code-behind for the reauthentication page view; the constructor only loads the XAML markup and
 * adds no other logic.
 */
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Windows.Infrastructure;

namespace WorkSpacesClient.Windows.UseCases.Authenticate.Reauthenticate
{
    /// <summary>
    /// Interaction logic for ReauthenticateView.xaml
    /// </summary>
    public partial class ReauthenticateView : UserControl
    {
        public ReauthenticateView()
        {
            InitializeComponent();
        }
    }
}
