/*
 * Presenter output for the language change screen that is filled with the current locale and the
 * available languages and can close its window. As an IDisposable, its owner must dispose it.
 */
using System;
using System.Collections.Generic;
using WorkSpacesClient.Common.Infrastructure;
using WorkSpacesClient.Common.Services.Localization;

namespace WorkSpacesClient.Common.UseCases.ChangeLanguageUseCase
{
    public interface IChangeLanguagePresenterOutput : IPresenterOutputBase, IDisposable
    {
        void Populate(string currentLocale, IEnumerable<Language> languages);

        void CloseWindow();
    }
}
