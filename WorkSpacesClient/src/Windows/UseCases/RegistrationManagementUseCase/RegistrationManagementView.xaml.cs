/*
 * Code-behind for a WPF user control that loads its XAML layout on construction; it adds no
 * behaviour beyond what the markup defines.
 */
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Controls;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.SettingUseCase.SettingPersistenceUseCase;
using WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;
using WorkSpacesClient.Windows.Utils;

namespace WorkSpacesClient.Windows.UseCases.RegistrationManagementUseCase;

public partial class RegistrationManagementView : UserControl
{
    public RegistrationManagementView()
    {
        InitializeComponent();
    }
}
