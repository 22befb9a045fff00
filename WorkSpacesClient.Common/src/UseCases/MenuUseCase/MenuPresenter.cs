/*
 * Routes menu clicks to named action handlers resolved from the Autofac scope and pushes rebuilt
 * menus to the output view. A language change re-renders the menus, and an add-ins change first
 * refreshes the gateway's add-in items and then re-renders. Rendering needs SetMenuInteractor,
 * with SetPresenterOutput called before it, because the events can fire as soon as the constructor
 * subscribes.
 */
using System;
using System.ComponentModel;
using Autofac;
using WorkSpacesClient.Common.Services.Localization;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;
using WorkSpacesClient.Common.UseCases.MenuUseCase.MenuGateway;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    /// <summary>
    /// Handles menu input actions and delegates them to the appropriate action handler
    /// </summary>
    public class MenuPresenter : IMenuPresenterInput
    {
        private readonly ILifetimeScope _lifetimeScope;
        private IMenuPresenterOutput _menuPresenterOutput;
        private MenuInteractor _menuInteractor;

        public MenuPresenter(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
            
            var localizationManager = _lifetimeScope.Resolve<ILocalizationManager>();
            // Any property change on the localization manager triggers a re-render, not just a
            // change of language.
            localizationManager.PropertyChanged += OnLanguageChanged;
            
            var addInsManager = _lifetimeScope.Resolve<IAddInsManager>();
            addInsManager.AddInsChanged += OnAddInsChanged;
        }

        private void OnLanguageChanged(object sender, PropertyChangedEventArgs e)
        {
            InitMenuRendering();
        }

        private void OnAddInsChanged(object sender, AddInsChangedEventArgs e)
        {
            var menuGateway = _lifetimeScope.Resolve<IMenuGateway>();
            menuGateway.RefreshAddInInputMenus();
            InitMenuRendering();
        }
        
        public void SetPresenterOutput(IMenuPresenterOutput menuPresenterOutput)
        {
            _menuPresenterOutput = menuPresenterOutput;
        }

        public void SetMenuInteractor(MenuInteractor menuInteractor)
        {
            _menuInteractor = menuInteractor;
        }

        public void OnMenuItemClick(ActionContext actionContext)
        {
            // Handler names are lowercased before lookup, so they must be registered in lowercase;
            // an unregistered name makes Autofac throw.
            var actionHandler = actionContext.ActionHandler.ToLowerInvariant();
            var menuController = _lifetimeScope.ResolveNamed<IActionHandler>(actionHandler);
            menuController.HandleAction(actionContext);
        }

        public void InitMenuRendering()
        {
            // Returns quietly until an interactor is set, and also when the interactor yields no
            // menus.
            var menuDto = _menuInteractor?.GetMenusDto();
            if (menuDto == null)
            {
                return;
            }
            _menuPresenterOutput.RenderMenu(menuDto);
        }
    }
}
