using System;
using System.Windows.Controls;

namespace WorkSpacesClient.Windows.UseCases.RegistrationUseCase
{
    /// <summary>
    /// The first page: the update banners, the logo, the registration code (typed or picked from the saved ones)
    /// and the register button. Closing the list hands the pick to the view model's DropDownClosedCommand.
    /// </summary>
    public partial class RegistrationView : UserControl
    {
        public RegistrationView()
        {
            InitializeComponent();
        }

        private void OnDropDownClosed(object sender, EventArgs e)
        {
            (DataContext as RegistrationViewModel)?.DropDownClosedCommand.Execute(null);
        }
    }
}
