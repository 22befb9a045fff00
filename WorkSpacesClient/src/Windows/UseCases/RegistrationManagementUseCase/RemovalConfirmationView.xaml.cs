/*
 * Code-behind for the modal window that asks the user to confirm removing a registration.
 */
using System.Windows;

namespace WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;

public partial class RemovalConfirmationView : Window
{
    public RemovalConfirmationView()
    {
        InitializeComponent();
    }
}
