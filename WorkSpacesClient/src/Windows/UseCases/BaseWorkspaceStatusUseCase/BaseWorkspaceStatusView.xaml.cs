namespace WorkSpacesClient.Windows.UseCases.BaseWorkspaceStatusUseCase
{
    /// <summary>
    /// The view of every status page (prepare, session provision, error, session ended, workspace status): title, message, progress and the buttons the presenter turns on.
    /// </summary>
    public partial class BaseWorkspaceStatusView : System.Windows.Controls.UserControl
    {
        public BaseWorkspaceStatusView()
        {
            InitializeComponent();
        }
    }
}
