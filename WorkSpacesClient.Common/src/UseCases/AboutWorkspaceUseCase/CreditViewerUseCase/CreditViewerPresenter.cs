using System;
using System.Threading.Tasks;
using Serilog;
using WorkSpacesClient.Common.Infrastructure;


namespace WorkSpacesClient.Common.UseCases.AboutWorkspaceUseCase.CreditViewerUseCase
{
    public class CreditViewerPresenter : PresenterBase<ICreditViewerPresenterOutput>, ICreditViewerPresenterInput
    {
        public async Task BeginUseCase()
        {
            try
            {
                if (Ui != null)
                {
                    // Initialize the viewer before loading the page.
                    await Ui.InitializeAsync().ConfigureAwait(true); //expects to run in UI thread (context).

                    // Goes now and loads the intended URL.
                    Ui.LoadCreditPage( "chrome://credits" );
                }
            }
            catch (Exception notHandled)
            {
                Log.Debug( string.Format( "Unable to load credit page {0}, exception : {1}", "chrome://credits", notHandled ) );
            }
        }
    }
}
