/*
 * Launches the add-in that a menu item names by matching the click's action name against the
 * manager's loaded add-ins, which MenuWorker tagged with the same ActionName.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WorkSpacesClient.Common.Infrastructure.Diagnostics;
using WorkSpacesClient.Common.UseCases.AddInsUseCase;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase.MenuActions
{
    /// <summary>
    /// Handles the menu action for launching addins (with no auto-launch condition) from the UI menus.
    /// </summary>
    public class AddInActionHandler : IActionHandler
    {
        private readonly IAddInsManager _addInsManager;

        public AddInActionHandler(IAddInsManager addInsManager)
        {
            _addInsManager = addInsManager;
        }

        /// <summary>
        /// Because this is async void, the caller cannot await the launch or catch its failures.
        /// </summary>
        public async void HandleAction(ActionContext actionContext)
        {
            // Returns silently, with no log, when the feature is off or when the context or its
            // action name is null.
            if ((!_addInsManager.IsFeatureEnabled) || (actionContext?.ActionName == null))
            {
                return;
            }
            var actionName = actionContext?.ActionName;
            // Uses plain string equality and takes the first match, so two add-ins sharing an
            // action name always launch the earlier one.
            var addIn = _addInsManager.AddIns.FirstOrDefault(addin => addin.ActionName == actionName);
            if(addIn == null)
            {
                Log.Error("No addin with actionName: " + actionName + " found in loaded addins");
                return;
            }
            await _addInsManager.LaunchAddIn(addIn).ConfigureAwait(false);
        }
    }
}
