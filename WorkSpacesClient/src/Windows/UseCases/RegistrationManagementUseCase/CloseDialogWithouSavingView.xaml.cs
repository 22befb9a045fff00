/*
 * Code-behind for a WPF window that only loads its XAML markup when it is constructed.
 */
using System.Runtime.Versioning;
using System.Windows;

namespace WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;

public partial class CloseDialogWithouSavingView : Window
{
    public CloseDialogWithouSavingView()
    {
        InitializeComponent();
    }
}
