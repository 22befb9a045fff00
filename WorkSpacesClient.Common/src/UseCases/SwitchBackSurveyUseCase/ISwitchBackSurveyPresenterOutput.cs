/*
 * Calls from the presenter onto the switch back survey view: pass the FormTemplate on and close
 * the window. The view is also disposable.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Aperture.Models;
using System;

namespace WorkSpacesClient.Common.UseCases.SwitchBackSurveyUseCase
{
    public interface ISwitchBackSurveyPresenterOutput : IPresenterOutputBase, IDisposable
    {
        void SetFormTemplate(FormTemplate template);

        /// <summary>
        /// Closes the survey view
        /// </summary>
        void CloseWindow();
    }
}
