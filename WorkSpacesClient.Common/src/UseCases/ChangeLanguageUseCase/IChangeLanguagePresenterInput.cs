/*
 * Presenter input for the language change screen, with one call that receives the newly chosen
 * locale string.
 */
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase;

namespace WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase
{
    public interface IChangeLanguagePresenterInput : IPresenterInputBase
    {
        void SetNewLocale(string newLocale);
    }
}
