namespace WorkSpacesClient.Windows.UseCases.BaseTransitionPageUseCase
{
    /// <summary>
    /// The view of every transition page without one of its own (pre-session): its status line.
    /// </summary>
    public partial class BaseTransitionPageView : System.Windows.Controls.UserControl
    {
        public BaseTransitionPageView()
        {
            InitializeComponent();
        }
    }
}
