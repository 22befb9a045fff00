/*
 * Code-behind for the change-language dialog's view; it only loads its XAML, and the dialog's
 * state and commands live in ChangeLanguageViewModel.
 */
using System.Windows.Controls;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;
using WorkSpacesClient.Windows.Infrastructure.Dialog;
using WorkSpacesClient.Windows.UI;

namespace WorkSpacesClient.Windows.UseCases.ChangeLanguageUseCase
{
    /// <summary>
    /// Interaction logic for ChangeLanguageView.xaml
    /// </summary>
    public partial class ChangeLanguageView : UserControl
    {
        public ChangeLanguageView()
        {
            InitializeComponent();
        }
    }
}
