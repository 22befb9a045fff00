/*
 * Handler whose HandleAction throws NotImplementedException for every action context.
 */
using System;

namespace WorkSpacesClient.Common.UseCases.MenuUseCase
{
    public class DefaultActionHandler : IActionHandler
    {
        public void HandleAction(ActionContext ac)
        {
            throw new NotImplementedException();
        }
    }
}
