namespace WorkSpacesClient.Windows.UseCases.HealthCheckUseCase
{
    /// <summary>
    /// The health check dialog: region, a row per check (its name and result), the error, and the first commit's popup item (its rows and the service's messaging text), which hands itself to the view model.
    /// </summary>
    public partial class HealthCheckView : System.Windows.Controls.UserControl
    {
        public HealthCheckView()
        {
            InitializeComponent();
        }
    }
}
