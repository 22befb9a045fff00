/*
 * Session provisioning status screen built on BaseStatusFragment; here the action button cancels
 * the presenter's running operation instead of navigating.
 */
using System;
using WorkSpacesClient.Common.UseCases.SessionProvisionUseCase;

namespace WorkSpacesClient.Droid.UseCases.PcoipSessionProvisionUseCase
{
    public class SessionProvisionFragment : BaseStatusUseCase.BaseStatusFragment<ISessionProvisionPresenterInput>, ISessionProvisionPresenterOutput
    {
        protected override void CancelHandler(object sender, EventArgs args)
        {
            Presenter.CancelOperation();
        }
    }
}
