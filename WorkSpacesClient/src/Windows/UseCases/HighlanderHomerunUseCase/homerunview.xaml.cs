/*
 * Copies the PasswordBox text into the view model's config on every change, because
 * PasswordBox.Password cannot be data-bound.
 */
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.HighlanderHomerunUseCase;

public partial class HomerunView : UserControl
{
    public HomerunViewModel ViewModel => DataContext as HomerunViewModel;
    public HomerunView()
    {
        InitializeComponent();
    }

    private void OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        ViewModel.dto.Password = passwordBox.Password;
    }
}
