/*
 * Code-behind for a WPF user control that only loads its XAML markup and has no logic of its own.
 */
using System.Windows.Controls;

namespace WorkSpacesClient.Windows.UseCases.BeginAuthenticatorUseCase
{
    /// <summary>
    /// Interaction logic for BeginAuthenticatorView.xaml
    /// </summary>
    public partial class BeginAuthenticatorView : UserControl
    {
        public BeginAuthenticatorView()
        {
            InitializeComponent();
        }
    }
}
