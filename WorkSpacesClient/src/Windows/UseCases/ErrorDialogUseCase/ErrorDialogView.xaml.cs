namespace WorkSpacesClient.Windows.UseCases.ErrorDialogUseCase
{
    /// <summary>
    /// The error dialog (also the Teams full-screen one): its message and OK.
    /// </summary>
    public partial class ErrorDialogView : System.Windows.Controls.UserControl
    {
        public ErrorDialogView()
        {
            InitializeComponent();
        }
    }
}
